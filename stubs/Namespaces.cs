// Stand-ins for the HOTween and MiniJSON libraries: FactsController names their namespaces and
// calls nothing in them.
namespace Holoville.HOTween { }
namespace Facebook.MiniJSON { }
