/// <summary>
/// The second fish's FishAnim.
/// </summary>
public class FishAnim1 : FishAnim {
}
