/*
 * On a hit from an object tagged Player, the fence becomes physics-driven, gets a small forward
 * push and adds its score to the global total, again on every such hit.
 */
using UnityEngine;

public class MetalFence : MonoBehaviour
{
    // Start is called before the first frame update

    public float score;
    void Start()
    {
        
    }
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
            gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 10f);
            Globalscript.Score += score;
            AudioScript.instance.playMetalFenceSound();
           
        }


    }
   
}
