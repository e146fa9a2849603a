/*
 * Runs a paged level-select screen that shows 20 level icons two at a time, with 10 bullets
 * marking the current page. Start takes the two on-screen slot positions from the first two icons,
 * slides the background truck in, lays out labels, locks, saved times and bullets, and fades a
 * black overlay away. MoveNext and MoveBack tween one pair of icons out and the next pair in,
 * keeping order and cbullet in step. PlayLevel checks the mode, saved times, lock limit and
 * visible page before storing the level and loading the "SelectCar" scene.
 */
using UnityEngine;

public class LevelController : MonoBehaviour
{
    public GameObject bg;
    public GameObject bgtruck;
    /// <summary>
    /// Resting position of the truck, captured before Start pushes it 20 units right so that
    /// PlayAnim can tween it back here.
    /// </summary>
    private Vector3 bgtruckpos;

    public GameObject[] icons=new GameObject[20];
    /// <summary>
    /// pos1 and pos2 are the slots for the left (even index) and right (odd index) icon of the
    /// visible pair, taken from icons 0 and 1, which start on screen.
    /// </summary>
    private Vector3 pos1;
    private Vector3 pos2;
    public GameObject[] bullets=new GameObject[10];
    /// <summary>
    /// cbullet is the 1-based page, 1..10, and order is the index of the page's first icon, always
    /// 2*(cbullet-1); any change to one must change the other.
    /// </summary>
    private int cbullet=1;
    private int order=0;
    /// <summary>
    /// Static and public, so it is shared across instances; outside time mode a level number must
    /// be below it to be played.
    /// </summary>
    public static int lock_from=2;

    public static LevelController obj;

    public GameObject BlackFade;

    // Use this for initialization
    void Start()
    {
        obj=this;

        // Must be read before InitIconsAndLocks, which parks the hidden icons relative to these
        // slots.
        pos1=icons[0].transform.position;
        pos2=icons[1].transform.position;

        bgtruckpos=bgtruck.transform.position;
        bgtruck.transform.position=bgtruckpos+new Vector3(20,0,0);

        // PlayAnim reads bgtruckpos, so this call must follow the assignments above.
        PlayAnim();   
        InitIconsAndLocks(); 

        BlackFade.SetActive(true);
        iTween.FadeTo(BlackFade,iTween.Hash("alpha",0,"time",.3f,"delay",.1f));
    }

    private void InitIconsAndLocks()
    {
        GameController.GetLock();
        // Set after GetLock, so lock_from is 21 when the loop runs: i is at most 19, i < 20 always
        // holds, and every lock is hidden outside time mode.
        lock_from=21;

        GameController.GetSavedTimes();

        for(int i=0;i<20;i++)
        {
            // Labels are 1-based, so icon 0 shows "1".
            icons[i].transform.FindChild("lno").GetComponent<TextMesh>().text=(i+1).ToString();
            if(i<lock_from-1)
            {
                icons[i].transform.FindChild("lock").gameObject.SetActive(false);
            }
            else
            {
                icons[i].transform.FindChild("lock").gameObject.SetActive(true);
            }
            
            // Time mode sets the lock again: an icon is unlocked only when its level has a nonzero
            // saved time.
            if(GameController.MODE=="time")
            {
                if(GameController.playtimes[i]!=0)
                {
                    GameObject ttext=icons[i].transform.FindChild("_time").gameObject;
                    ttext.SetActive(true);

                    int time=GameController.playtimes[i];
                    // Seconds become mm:ss. For example, 125 gives 2 and 5, shown as "02:05".
                    ttext.GetComponent<TextMesh>().text=string.Format("{0:00}:{1:00}", time / 60, time % 60);

                    icons[i].transform.FindChild("lock").gameObject.SetActive(false);
                }
                else
                {
                    icons[i].transform.FindChild("_time").gameObject.SetActive(false);
                    icons[i].transform.FindChild("lock").gameObject.SetActive(true);
                }
            }
            else
            {
                icons[i].transform.FindChild("_time").gameObject.SetActive(false); 
            }

            

            // Only indices 0..9 have a bullet; cbullet is 1 here, so only bullet 0 is lit.
            if(i<10)
            {
                if(i==(cbullet-1))
                {
                    bullets[i].transform.FindChild("bulletEnabled").gameObject.SetActive(true);
                    bullets[i].transform.FindChild("bulletDisabled").gameObject.SetActive(false);
                }
                else
                {
                    bullets[i].transform.FindChild("bulletEnabled").gameObject.SetActive(false);
                    bullets[i].transform.FindChild("bulletDisabled").gameObject.SetActive(true);
                } 
            }

            // Icons 0 and 1 stay in their slots. Every other icon is parked 2 units left of its
            // slot and made transparent at once (time 0).
            if(i>=2)
            {
                if(i%2==0)
                {
                    icons[i].transform.position=pos1+new Vector3(-2,0,0);
                    iTween.FadeTo(icons[i],iTween.Hash("alpha",0,"time",0));
                }
                else
                {
                    icons[i].transform.position=pos2+new Vector3(-2,0,0);
                    iTween.FadeTo(icons[i],iTween.Hash("alpha",0,"time",0));
                }
            }
        }
        
             
    }

    void PlayAnim()
    {
        // Moves only x, from the 20-unit offset back to bgtruckpos over 1 s.
        iTween.MoveTo(bgtruck,iTween.Hash("x",bgtruckpos.x,"time",1f,"delay",.1f,"easeType",iTween.EaseType.easeOutCubic));
    }

    public void MoveNext()
    {
        // Stops on page 10. On page 9 order is 16, so order+3 is 19, the last icon.
        if(cbullet<10)
        {
            // The outgoing pair slides 2 units right and fades out; MoveBack brings it back from
            // there.
            iTween.MoveTo(icons[order],iTween.Hash("x",pos1.x+2,"time",.5,"easeType",iTween.EaseType.easeOutCubic));
            iTween.FadeTo(icons[order],iTween.Hash("alpha",0,"time",.5,"easeType",iTween.EaseType.easeOutCubic));

            iTween.MoveTo(icons[order+2],iTween.Hash("x",pos1.x,"time",.5,"easeType",iTween.EaseType.easeOutCubic));
            iTween.FadeTo(icons[order+2],iTween.Hash("alpha",1,"time",.5,"easeType",iTween.EaseType.easeOutCubic));

            iTween.MoveTo(icons[order+1],iTween.Hash("x",pos2.x+2,"time",.5,"easeType",iTween.EaseType.easeOutCubic));
            iTween.FadeTo(icons[order+1],iTween.Hash("alpha",0,"time",.5,"easeType",iTween.EaseType.easeOutCubic));

            iTween.MoveTo(icons[order+3],iTween.Hash("x",pos2.x,"time",.5,"easeType",iTween.EaseType.easeOutCubic));
            iTween.FadeTo(icons[order+3],iTween.Hash("alpha",1,"time",.5,"easeType",iTween.EaseType.easeOutCubic));

            bullets[cbullet].transform.FindChild("bulletEnabled").gameObject.SetActive(true);
            bullets[cbullet].transform.FindChild("bulletDisabled").gameObject.SetActive(false);

            bullets[cbullet-1].transform.FindChild("bulletEnabled").gameObject.SetActive(false);
            bullets[cbullet-1].transform.FindChild("bulletDisabled").gameObject.SetActive(true);



            // Page 1 to page 2: icons 2 and 3 come in, bullet 1 lights, bullet 0 dims, order
            // becomes 2 and cbullet becomes 2.
            order=order+2;
            cbullet++;
        }
    }

    public void MoveBack()
    {
        // Mirror of MoveNext; stopping at page 1 keeps order-2 from going below 0.
        if(cbullet>1)
        {
            // The current pair leaves to the left-hand parked spot, and the previous pair returns
            // from the right, where MoveNext left it.
            iTween.MoveTo(icons[order],iTween.Hash("x",pos1.x-2,"time",.5,"easeType",iTween.EaseType.easeOutCubic));
            iTween.FadeTo(icons[order],iTween.Hash("alpha",0,"time",.5,"easeType",iTween.EaseType.easeOutCubic));

            iTween.MoveTo(icons[order-2],iTween.Hash("x",pos1.x,"time",.5,"easeType",iTween.EaseType.easeOutCubic));
            iTween.FadeTo(icons[order-2],iTween.Hash("alpha",1,"time",.5,"easeType",iTween.EaseType.easeOutCubic));

            iTween.MoveTo(icons[order+1],iTween.Hash("x",pos2.x-2,"time",.5,"easeType",iTween.EaseType.easeOutCubic));
            iTween.FadeTo(icons[order+1],iTween.Hash("alpha",0,"time",.5,"easeType",iTween.EaseType.easeOutCubic));
 
            iTween.MoveTo(icons[order-1],iTween.Hash("x",pos2.x,"time",.5,"easeType",iTween.EaseType.easeOutCubic));
            iTween.FadeTo(icons[order-1],iTween.Hash("alpha",1,"time",.5,"easeType",iTween.EaseType.easeOutCubic));

            bullets[cbullet-2].transform.FindChild("bulletEnabled").gameObject.SetActive(true);
            bullets[cbullet-2].transform.FindChild("bulletDisabled").gameObject.SetActive(false);

            bullets[cbullet-1].transform.FindChild("bulletEnabled").gameObject.SetActive(false);
            bullets[cbullet-1].transform.FindChild("bulletDisabled").gameObject.SetActive(true);

            order=order-2;
            cbullet--;
        }
    }

    /// <summary>
    /// no is the 1-based level number shown on the icon, so its saved time is at no-1.
    /// </summary>
    public void PlayLevel(int no)
    {
        print("CLICKED NO:"+no);

        if(GameController.MODE=="time")
        {
            // In time mode, a level with a saved time starts from any page.
            if(GameController.playtimes[no-1]!=0)
            {
                GameController.currentLevel=no;
                Application.LoadLevel("SelectCar");
            }
        }
        else
        {
            if(no<lock_from)
            {
                // Only the two visible levels pass. With order 4, only levels 5 and 6 can start.
                if((no==order+1)||(no==order+2))
                {
                    GameController.currentLevel=no;
                    Application.LoadLevel("SelectCar");
                }
            }
        }
    }

    void Update()
    {
    }

}
