/*
 * Each physics step, moves cre's local height between pos1 and pos2 by the scrollbar value,
 * keeping its x and z.
 */
using UnityEngine;
using UnityEngine.UI;
public class slider : MonoBehaviour {

    public Scrollbar sli;
    public GameObject cre;
    public GameObject pos1, pos2;
    public void Start(){}
    public void FixedUpdate () {
        float Temp = Mathf.Lerp(pos1.transform.localPosition.y, pos2.transform.localPosition.y, sli.value);

        Vector3 TempCal = cre.transform.localPosition;

        TempCal.y = Temp;
        cre.transform.localPosition = TempCal;
    }
}
