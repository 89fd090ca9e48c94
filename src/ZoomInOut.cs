/*
 * Pans the camera with a one-finger drag and zooms an orthographic camera with a two-finger pinch,
 * keeping the view inside a background the size of sampleimage. Start stores half the width and
 * height of sampleimage's renderer bounds. Each move is then clamped so the edges of the view stay
 * within those half-sizes. A drag offsets the camera from where it was when the touch began, so
 * the point first touched stays under the finger.
 */
using UnityEngine;

public class ZoomInOut : MonoBehaviour {
    public float perspectiveZoomSpeed; 
    public float orthoZoomSpeed;
    float z;
    int clampmove;
    float camerabound;
    float bg_image_bound; 
    public GameObject[] Screncord;
    GameObject bgimage;
    bool imageloaded;
    float bg_image_y_bound;
    Vector3 hit_position = Vector3.zero;
    Vector3 current_position = Vector3.zero;
    Vector3 camera_position = Vector3.zero;

  public  GameObject sampleimage;
    
    public static bool IsOdd(int value)
    {
        return (value % 2 != 0);
    }
    void Start () {
        Renderer boxRenderer = sampleimage.GetComponent<Renderer>();
        float width = boxRenderer.bounds.size.x;
        float height = boxRenderer.bounds.size.y;
        bg_image_bound = width/2;
        bg_image_y_bound = height / 2;
    }
	
	// Update is called once per frame
	void Update () {
        // Half the view's width in world units: orthographicSize 3 at 1920×1080 gives 3 × 1920 /
        // 1080 ≈ 5.33.
        camerabound = Camera.main.orthographicSize * Screen.width / Screen.height;
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            // Stores the touch-down screen point and camera position that LeftMouseDrag offsets
            // from.
            hit_position = Input.GetTouch(0).position;
            camera_position = transform.position;
        }
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
        {
            current_position = Input.GetTouch(0).position;
            LeftMouseDrag();
        }
        if (Input.touchCount == 2)
        {
            // Store both touches.
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            // Find the position in the previous frame of each touch.
            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            // Find the magnitude of the vector (the distance) between the touches in each frame.
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

            // Find the difference in the distances between each frame.
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

            if (camera.isOrthoGraphic)
            {
                // Fingers moving apart make the difference negative and shrink the size, which
                // zooms in. A pinch from 200 to 220 px with orthoZoomSpeed 0.01 subtracts 0.2.
                camera.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
                // Keep the orthographic size within the zoom limits.
                camera.orthographicSize = Mathf.Clamp(camera.orthographicSize, 2.2f, 3.6f);
                // A larger view may now reach past the background, so the position is clamped again.
                camerabound = camera.orthographicSize * Screen.width / Screen.height;
                // With a background half-width of 8 and camerabound 5.33, x is held within ±2.67;
                // z is fixed at -10.
                transform.position = new Vector3(Mathf.Clamp(transform.position.x, -(bg_image_bound - (camerabound)), bg_image_bound - (camerabound)), Mathf.Clamp(transform.position.y, -(bg_image_y_bound - Camera.main.orthographicSize), bg_image_y_bound - Camera.main.orthographicSize), -10f);
            }
        }
        
        
	}
    void LeftMouseDrag()
    {
        // Both screen points share one z, so their world-space difference comes only from the
        // finger's motion.
        current_position.z = hit_position.z = camera_position.y;
        Vector3 direction = Camera.main.ScreenToWorldPoint(current_position) - Camera.main.ScreenToWorldPoint(hit_position);
        // Negated so the scene follows the finger: dragging right moves the camera left.
        direction = direction * -1;
        Vector3 position = camera_position + direction;
        transform.position = position;
        // The same bounds as after a zoom, so a drag can't show past the background.
        transform.position = new Vector3(Mathf.Clamp(transform.position.x, -(bg_image_bound - (camerabound)), bg_image_bound - (camerabound)), Mathf.Clamp(transform.position.y, -(bg_image_y_bound - Camera.main.orthographicSize), bg_image_y_bound - Camera.main.orthographicSize), -10f);
    }
}
