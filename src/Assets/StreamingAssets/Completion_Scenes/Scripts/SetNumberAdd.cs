/*
 * Counts a Text from Value toward GoTo, showing the floored number each frame. Once the target is
 * reached or passed, it removes itself and leaves GoTo displayed.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetNumberAdd : MonoBehaviour
{
    public float Value;
    public float GoTo;
    public Text TxtObj;
    private float Add;

	// Use this for initialization
	void Start () {
        TxtObj = gameObject.GetComponent<Text>();
        // The rate is half the gap per second, so the count takes about two seconds; going from
        // 100 to 300 adds 100 per second. A zero gap removes the component at its first Update
        // without touching the text.
        Add = (GoTo - Value) * 0.5f;
	}
	
	// Update is called once per frame
	void Update ()
    {
        Value += Add * Time.deltaTime;
        if (Add > 0)
        {
            if (Value >= GoTo)
            {
                TxtObj.text = Mathf.FloorToInt(GoTo) + "";
                Destroy(this);
            }
            else
            {
                TxtObj.text = Mathf.FloorToInt(Value) + "";
            }
        }
        else if (Add < 0)
        {
            if (Value <= GoTo)
            {
                TxtObj.text = Mathf.FloorToInt(GoTo) + "";
                Destroy(this);
            }
            else
            {
                TxtObj.text = Mathf.FloorToInt(Value) + "";
            }
        }
        else
        {
            Destroy(this);
        }
	}
}
