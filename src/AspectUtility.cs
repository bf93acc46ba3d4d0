/*
 * Letterboxes or pillarboxes the attached camera so its viewport keeps a 16:9 shape, centred in
 * the window. The window aspect is compared to 16:9 once, in Start, so the window size at that
 * moment decides the result.
 */
using UnityEngine;

public class AspectUtility : MonoBehaviour {
    
    
    void Start()
    {
        float targetaspect = 16.0f / 9.0f;
  
        float windowaspect = (float)Screen.width / (float)Screen.height;
 
        // A value below 1 means the window is narrower than 16:9. For example, 4:3 gives 1.333 /
        // 1.778 = 0.75, so the viewport is 75% tall with 12.5% bars above and below.
        float scaleheight = windowaspect / targetaspect;
 
       Camera camera = GetComponent<Camera>();
 
        if (scaleheight < 1.0f)
        {  
            Rect rect = camera.rect;
     
            rect.width = 1.0f;
            rect.height = scaleheight;
            rect.x = 0;
            rect.y = (1.0f - scaleheight) / 2.0f;
			
            camera.rect = rect;

        }
        else 
        {
            // For a wider window such as 21:9, 2.333 / 1.778 = 1.3125 and 1 / 1.3125 ≈ 0.762,
            // which leaves about 11.9% bars at each side.
            float scalewidth = 1.0f / scaleheight;
			 
            Rect rect = camera.rect;

            rect.width = scalewidth;
            rect.height = 1.0f;
            rect.x = (1.0f - scalewidth) / 2.0f;
            rect.y = 0;
		
            camera.rect = rect;
        }

        
    }
}
