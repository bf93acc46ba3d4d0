/*
 * Follows as a camera: each LateUpdate eases this object's rotation and position toward
 * player_homove_parent, with pitch offset by Xdeviation and height raised by Yabove.
 */
using UnityEngine;

public class follow_homove_obj : MonoBehaviour
{

    public GameObject player_homove_parent;
    public int Xdeviation;
    public float Yabove;
    int catch_parent_timer;

    // Use this for initialization
    void Start()
    {
        catch_parent_timer = 5;
    }



    // Camera updation
    void LateUpdate()
    {
        // Yaw eases more slowly (rate 4) than pitch and roll (rate 6), so turns lag more than
        // banking.
        transform.eulerAngles = new Vector3(
                                           Mathf.LerpAngle(transform.eulerAngles.x, player_homove_parent.transform.eulerAngles.x + Xdeviation, 6 * Time.deltaTime),
                                           Mathf.LerpAngle(transform.eulerAngles.y, player_homove_parent.transform.eulerAngles.y, 4 * Time.deltaTime),
                                           Mathf.LerpAngle(transform.eulerAngles.z, player_homove_parent.transform.eulerAngles.z, 6 * Time.deltaTime));

        // The vertical rate is a tenth of the horizontal one, so height changes are followed much
        // more loosely than sideways or forward movement.
        transform.position = new Vector3(Mathf.Lerp(transform.position.x, player_homove_parent.transform.position.x, 5 * Time.deltaTime),
                                         Mathf.Lerp(transform.position.y, player_homove_parent.transform.position.y + Yabove, 5 * Time.deltaTime * 0.1f),
                                         Mathf.Lerp(transform.position.z, player_homove_parent.transform.position.z, 5 * Time.deltaTime));
    }
}
