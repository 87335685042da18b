/*
 * Each physics step picks a random point. Every interval steps it spawns a random lilguys prefab
 * there. It also steps toward target while within withinRange.
 */
using UnityEngine;



public class Shadowlings : MonoBehaviour
{
    public float interval = 1000f;
    float counter;
    public Vector2 pos;
    public GameObject[] lilguys;

    public Transform target;
    public float withinRange, speed;


    void FixedUpdate() {
        pos = new Vector2(Random.Range(-8.0f, 6.0f), Random.Range(-5.0f, 5.0f));
        counter++;
            // The counter counts FixedUpdate calls, so 1000 is 20 seconds at the default 0.02 s
            // timestep.
            if(counter >= interval) {
                counter = 0;
                int index = Random.Range(0, lilguys.Length);
                Instantiate(lilguys[index], pos, Quaternion.identity);
            
        }

        if(Vector2.Distance(target.position, transform.position) <= withinRange) {

            // speed is a distance per physics step and is not scaled by time.
            transform.position = Vector2.MoveTowards(transform.position, target.position, speed);

        }
        
   

 
    }

}
