// Stand-in for the Unity engine: the components, assets and UI the game's scripts use, holding
// their state where the host can show it. Nothing is drawn or heard. Not Unity's code.
using System;
using StbImageSharp;

namespace UnityEngine
{
    public class Texture2D : Object
    {
        public int width { get; private set; }
        public int height { get; private set; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Decodes PNG or JPEG bytes and takes the picture's size; false for bytes it cannot decode.
        /// </summary>
        public bool LoadImage(byte[] data)
        {
            try
            {
                var image = ImageResult.FromMemory(data, ColorComponents.RedGreenBlueAlpha);
                width = image.Width;
                height = image.Height;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// A sprite made from a picture is named after the picture's size.
    /// </summary>
    public class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { name = texture.width + "x" + texture.height };
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Animator : Component
    {
        /// <summary>
        /// The state last played.
        /// </summary>
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Collider2D : Component
    {
    }

    /// <summary>
    /// An orthographic camera: orthographicSize world units from the screen's centre to its top.
    /// </summary>
    public class Camera : Component
    {
        public float orthographicSize = 5;
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            float unit = orthographicSize * 2 / Screen.height;
            var centre = transform.position;
            return new Vector3(centre.x + (point.x - Screen.width / 2f) * unit, centre.y + (point.y - Screen.height / 2f) * unit, centre.z + point.z);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        float fill = 1;
        public Sprite sprite;
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }

    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
    }

    public class GridLayoutGroup : Component
    {
        public Vector2 cellSize, spacing;
    }

    public class ScrollRect : Component
    {
        float horizontal, vertical;
        public float horizontalNormalizedPosition { get => horizontal; set => horizontal = Mathf.Clamp01(value); }
        public float verticalNormalizedPosition { get => vertical; set => vertical = Mathf.Clamp01(value); }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current = new EventSystem();
        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected)
        {
            currentSelectedGameObject = selected;
        }
    }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem)
        {
        }
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }
}
