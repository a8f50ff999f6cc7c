using UnityEngine;

public class CursorRaycast : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A zero direction vector tests just the point under this transform, not a ray.
        if(Physics2D.Raycast(transform.position, Vector2.zero).collider != null)
            //have collided with an object
        {

        }
    }
}
