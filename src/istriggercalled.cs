/*
 * Drives in-game effects from flags held by GamePlayController and UIController. Start finds the
 * weather objects by tag, clears one particle flag on each controller, and picks rain or sparks
 * from GameRecord.SelectedMIssion. Each frame, Update copies eight arrow flags onto eight objects,
 * sets three emitters' sizes and toggles two explosions. A trigger tagged "triggercalled" ends the
 * game.
 */
using UnityEngine;

public class istriggercalled : MonoBehaviour
{

    public GameObject particals1;
    public GameObject particals2;
    public GameObject particals3;

    public GameObject f;
    public GameObject b;
    public GameObject fl;
    public GameObject fr;
    public GameObject bl;
    public GameObject br;
    public GameObject rl;
    public GameObject rr;

    public GameObject rain;
    public GameObject sparks;


    public GameObject smallexplosion;
    public GameObject largeexplosion;

    private UIController _referenceUicontroller;
    private GamePlayController _referenceGameplaycontroller;



    // Use this for initialization
    void Start()
    {
        // rain and sparks are public fields, but these tag lookups replace whatever the inspector
        // assigned.
        rain = GameObject.FindWithTag("Rainstop");
        sparks = GameObject.FindWithTag("sparksStop");

        _referenceGameplaycontroller = FindObjectOfType<GamePlayController>();
        _referenceUicontroller = FindObjectOfType<UIController>();

        // Both flags are cleared when this component starts, so any value the controllers set
        // before then is lost.
        _referenceGameplaycontroller.particalon = false;
        _referenceUicontroller.largeparticalon = false;

        // Mission 1 shows rain only, mission 2 shows neither, and mission 3 shows sparks only. Any
        // other value leaves both objects as they were.
        if (GameRecord.SelectedMIssion == 1)
        {
            rain.SetActive(true);
            sparks.SetActive(false);

        }

        else if (GameRecord.SelectedMIssion == 2)
        {
            rain.SetActive(false);
            sparks.SetActive(false);
        }

        else if (GameRecord.SelectedMIssion == 3)
        {
            rain.SetActive(false);
            sparks.SetActive(true);
        }

    }


    void Update()
    {
        // Each arrow object's active state is copied from its flag every frame. The controller
        // flag is therefore the only lasting switch: toggling an object directly is undone on the
        // next frame.
        if (_referenceGameplaycontroller.arrowonf == true)
        {
            f.gameObject.SetActive(true);
        }
        else
        {
            f.gameObject.SetActive(false);
        }

        if (_referenceGameplaycontroller.arrowonb == true)
        {
            b.gameObject.SetActive(true);
        }
        else
        {
            b.gameObject.SetActive(false);
        }

        if (_referenceGameplaycontroller.arrowonfl == true)
        {
            fl.gameObject.SetActive(true);
        }
        else
        {
            fl.gameObject.SetActive(false);
        }

        if (_referenceGameplaycontroller.arrowonfr == true)
        {
            fr.gameObject.SetActive(true);
        }
        else
        {
            fr.gameObject.SetActive(false);
        }

        if (_referenceGameplaycontroller.arrowonbl == true)
        {
            bl.gameObject.SetActive(true);
        }
        else
        {
            bl.gameObject.SetActive(false);
        }

        if (_referenceGameplaycontroller.arrowonbr == true)
        {
            br.gameObject.SetActive(true);
        }
        else
        {
            br.gameObject.SetActive(false);
        }
        if (_referenceGameplaycontroller.arrowroatetleft == true)
        {
            rl.gameObject.SetActive(true);
        }
        else
        {
            rl.gameObject.SetActive(false);
        }
        if (_referenceGameplaycontroller.arrowrotateright == true)
        {
            rr.gameObject.SetActive(true);
        }
        else
        {
            rr.gameObject.SetActive(false);
        }

        // particalon switches the three emitters' maximum particle size between 3 and 0. Their
        // emit setting is not touched here.
        if (_referenceGameplaycontroller.particalon == true)
        {
            particals1.GetComponent<EllipsoidParticleEmitter>().maxSize = 3;
            particals2.GetComponent<EllipsoidParticleEmitter>().maxSize = 3;
            particals3.GetComponent<EllipsoidParticleEmitter>().maxSize = 3;

        }
        else
        {
            particals1.GetComponent<EllipsoidParticleEmitter>().maxSize = 0;
            particals2.GetComponent<EllipsoidParticleEmitter>().maxSize = 0;
            particals3.GetComponent<EllipsoidParticleEmitter>().maxSize = 0;
        }


        // Each explosion object is both activated and set to emit, or both deactivated and
        // stopped, following its UIController flag.
        if (_referenceUicontroller.smallparticalon == true)
        {
            smallexplosion.gameObject.SetActive(true);
            smallexplosion.GetComponent<EllipsoidParticleEmitter>().emit = true;
        }
        else
        {
            smallexplosion.gameObject.SetActive(false);
            smallexplosion.GetComponent<EllipsoidParticleEmitter>().emit = false;
        }

        if (_referenceUicontroller.largeparticalon == true)
        {
            largeexplosion.gameObject.SetActive(true);
            largeexplosion.GetComponent<EllipsoidParticleEmitter>().emit = true;

        }
        else if (_referenceUicontroller.largeparticalon == false)
        {
            largeexplosion.gameObject.SetActive(false);
            largeexplosion.GetComponent<EllipsoidParticleEmitter>().emit = false;
        }


    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "triggercalled")
        {

            // isGameOver is set before Tankhalth runs. The same flag also stops bullet movement
            // and the follow component's updates.
            GameRecord.isGameOver = true;
            _referenceUicontroller.Tankhalth();
        }
    }
}
