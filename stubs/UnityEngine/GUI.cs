// Stand-in for the Unity engine, not Unity: the immediate-mode GUI that src/ calls. It draws
// nothing; each pass it writes what the screen holds as text, one control a line, indented by
// layout group depth, and the host can press a button by its number in the pass.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public enum ScaleMode
    {
        ScaleAndCrop,
    }

    public enum TextAnchor
    {
        MiddleCenter,
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public string name;
        public Font font;
        public GUIStyleState normal = new GUIStyleState();
        public RectOffset border = new RectOffset();
        public RectOffset margin = new RectOffset();
        public RectOffset padding = new RectOffset();
        public Vector2 contentOffset;
        public float fixedWidth;
        public float fixedHeight;
        public TextAnchor alignment;

        public static GUIStyle none { get; } = new GUIStyle();

        public static implicit operator GUIStyle(string str)
        {
            return GUI.skin.FindStyle(str);
        }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];

        public GUIStyle FindStyle(string styleName)
        {
            return Array.Find(customStyles, style => style.name == styleName);
        }
    }

    public class GUIContent
    {
        public Texture image;
        public string text;
        public string tooltip;

        public GUIContent(Texture image)
        {
            this.image = image;
        }
    }

    /// <summary>
    /// Layout options are taken and ignored: the stand-in does no layout maths.
    /// </summary>
    public class GUILayoutOption
    {
    }

    public static class GUI
    {
        private static readonly List<string> _lines = new List<string>();
        private static int _depth;
        private static int _buttons;
        private static int _press;
        // The rect of the texture drawn last; a button drawn next on the same rect shows it.
        private static Rect? _textureRect;

        static GUI()
        {
            skin = new GUISkin();
        }

        public static GUISkin skin { get; set; }

        /// <summary>
        /// Host side: starts a pass in which the press-th button call returns true (0 for none).
        /// </summary>
        public static void BeginPass(int press)
        {
            _lines.Clear();
            _depth = 0;
            _buttons = 0;
            _press = press;
            _textureRect = null;
        }

        /// <summary>
        /// Host side: what the pass drew.
        /// </summary>
        public static string EndPass()
        {
            return string.Join(Environment.NewLine, _lines);
        }

        internal static void Write(string text)
        {
            _lines.Add(new string(' ', 2 * _depth) + text);
            _textureRect = null;
        }

        internal static void Open(Texture background)
        {
            if (background != null)
            {
                Write("[" + background.name + "]");
            }
            _depth++;
        }

        internal static void Close()
        {
            _depth--;
        }

        internal static void ForgetTexture()
        {
            _textureRect = null;
        }

        internal static bool Press(string content)
        {
            _buttons++;
            Write("(" + _buttons + ") " + content);
            return _buttons == _press;
        }

        internal static void Text(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                Write(text);
            }
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            if (image != null)
            {
                Write("[" + image.name + "]");
                _textureRect = position;
            }
        }

        /// <summary>
        /// scaleMode is ignored in this stub, while Unity uses it to fit the image into position.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
        {
            DrawTexture(position, image);
        }

        public static bool Button(Rect position, string text)
        {
            return Button(position, text, null);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            if (_textureRect.Equals(position))
            {
                string texture = _lines[_lines.Count - 1].TrimStart();
                _lines.RemoveAt(_lines.Count - 1);
                text = string.IsNullOrEmpty(text) ? texture : texture + " " + text;
            }
            return Press(text);
        }

        public static void Label(Rect position, string text)
        {
            Text(text);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Text(text);
        }
    }

    public static class GUILayout
    {
        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption();
        }

        public static GUILayoutOption Height(float height)
        {
            return new GUILayoutOption();
        }

        public static GUILayoutOption MaxWidth(float maxWidth)
        {
            return new GUILayoutOption();
        }

        public static GUILayoutOption MaxHeight(float maxHeight)
        {
            return new GUILayoutOption();
        }

        public static void Label(Texture image, params GUILayoutOption[] options)
        {
            GUI.Text(image == null ? null : "[" + image.name + "]");
        }

        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options)
        {
            GUI.Text(text);
        }

        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options)
        {
            return GUI.Press(text);
        }

        public static bool Button(Texture image, GUIStyle style, params GUILayoutOption[] options)
        {
            return GUI.Press("[" + image.name + "]");
        }

        /// <summary>
        /// The body is empty, so no gap is left, whereas Unity's GUILayout.Space adds that many
        /// pixels of space to the layout.
        /// </summary>
        public static void Space(float pixels)
        {
        }

        public static void FlexibleSpace()
        {
        }

        public static void BeginArea(Rect screenRect)
        {
            GUI.Open(null);
        }

        public static void BeginArea(Rect screenRect, GUIStyle style)
        {
            GUI.Open(style.normal.background);
        }

        public static void BeginArea(Rect screenRect, Texture image)
        {
            GUI.Open(image);
        }

        public static void BeginArea(Rect screenRect, Texture image, GUIStyle style)
        {
            GUI.Open(image);
        }

        public static void EndArea()
        {
            GUI.Close();
        }

        public static void BeginVertical(params GUILayoutOption[] options)
        {
            GUI.Open(null);
        }

        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options)
        {
            GUI.Open(style.normal.background);
        }

        public static void BeginVertical(Texture image, GUIStyle style, params GUILayoutOption[] options)
        {
            GUI.Open(image);
        }

        public static void BeginVertical(string text, GUIStyle style, params GUILayoutOption[] options)
        {
            GUI.Open(style.normal.background);
            GUI.Text(text);
        }

        public static void EndVertical()
        {
            GUI.Close();
        }

        public static void BeginHorizontal(params GUILayoutOption[] options)
        {
            GUI.Open(null);
        }

        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options)
        {
            GUI.Open(style.normal.background);
        }

        public static void BeginHorizontal(Texture image, GUIStyle style, params GUILayoutOption[] options)
        {
            GUI.Open(image);
        }

        public static void BeginHorizontal(string text, GUIStyle style, params GUILayoutOption[] options)
        {
            GUI.Open(style.normal.background);
            GUI.Text(text);
        }

        public static void EndHorizontal()
        {
            GUI.Close();
        }

        /// <summary>
        /// The position comes back unchanged, whereas Unity returns it moved by the user's
        /// scrolling; here only the caller can move it.
        /// </summary>
        public static Vector2 BeginScrollView(Vector2 scrollPosition)
        {
            GUI.Write(string.Format(CultureInfo.InvariantCulture, "scroll {0},{1}", scrollPosition.x, scrollPosition.y));
            GUI.Open(null);
            return scrollPosition;
        }

        public static void EndScrollView()
        {
            GUI.Close();
        }
    }

    public static class GUILayoutUtility
    {
        private static Rect _lastRect;

        public static Rect GetRect(float width, float height, GUIStyle style)
        {
            return GetRect(width, height);
        }

        /// <summary>
        /// The rect is always at 0,0 with the requested size, and options are ignored. Unity places
        /// it within the current layout, so there its position depends on the controls before it.
        /// </summary>
        public static Rect GetRect(float width, float height, params GUILayoutOption[] options)
        {
            GUI.ForgetTexture();
            _lastRect = new Rect(0, 0, width, height);
            return _lastRect;
        }

        /// <summary>
        /// This gives only the rect of the last GetRect call, while Unity's GetLastRect gives the
        /// rect of the last layout control of any kind.
        /// </summary>
        public static Rect GetLastRect()
        {
            return _lastRect;
        }
    }
}
