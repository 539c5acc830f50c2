/*
 * Fills the upgrade panel. Start shows the turret defence, binocular and engine speed values taken
 * from GameRecord. It also shows fixed totals of 5, 3 and 5 for filter, binocular and ventilation.
 * Each button handler adds one to its own private counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class valuedisplay : MonoBehaviour
{

    public GameObject popup;
    private int index;
    private int instialvalue;
    public Text Turretdefence_text;
    private int filtervalue;
    public Text filtertotal;
    private int filtercountvalue;
    public Text binocular;
    public Text binocularconsumed;
    private int binocularvalue;
    public Text binoculartotal;
    private int binocularcountvalue;
    public Text enginespeed;
    public Text ventilationconsumed;
    private int ventilationvalue;
    public Text ventilationtotal;
    private int tankhealthcountvalue;
    public Text totalpayment;
    private int totalpaymentvalue;

    // Use this for initialization
    void Start()
    {
        Turretdefence_text.text = GameRecord.Turretdefencevalue.ToString();
        binocular.text = GameRecord.binoculorvalue.ToString();
        enginespeed.text = GameRecord.enginespeedvlaue.ToString();
        filtervalue = 5;
        filtertotal.text = filtervalue.ToString();
        binocularvalue = 3;
        binoculartotal.text = binocularvalue.ToString();
        ventilationvalue = 5;
        ventilationtotal.text = ventilationvalue.ToString();

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void filterbutton()
    {
        filtercountvalue++;
    }

    public void binocularbutton()
    {
        binocularcountvalue++;
    }
    public void ventilationbutton()
    {

        // The ventilation button increments tankhealthcountvalue.
        tankhealthcountvalue++;
    }

}
