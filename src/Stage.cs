/*
 * Holds one stage's display data: its name, time remaining, status text, selection flags and an
 * RGBA colour as four floats from 0 to 1. Clone and the copy constructor copy every field into a
 * new colour array. WashedOutStageColor and GetStageColor derive colours without changing any
 * stored state.
 */
using Android.Graphics;

namespace uk.co.RenbeFen
{
    public class Stage
    {
        private string _Name = string.Empty;
        private float _TimeRemaining = 0;
        private string _Status = string.Empty;
        private bool _Selected = false;
        private bool _Selectable = false;
        /// <summary>
        /// The default colour is opaque white.
        /// </summary>
        private float[] _StageColor = new float[] { 1f, 1f, 1f, 1f };

        public Stage() { }
        public Stage(Stage inputStage) { Clone(inputStage); }
        /// <summary>
        /// Copies the first four colour components into a fresh array, so the copy's colour can
        /// change without affecting the source. The source's StageColor needs at least four
        /// entries.
        /// </summary>
        public void Clone(Stage inputStage)
        {
            _Name = inputStage.Name;
            _TimeRemaining = inputStage.TimeRemaining;
            _Status = inputStage.Status;
            _Selected = inputStage.Selected;
            _Selectable = inputStage.Selectable;
            _StageColor = new float[4];
            _StageColor[0] = inputStage.StageColor[0];
            _StageColor[1] = inputStage.StageColor[1];
            _StageColor[2] = inputStage.StageColor[2];
            _StageColor[3] = inputStage.StageColor[3];
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }
        public float TimeRemaining
        {
            get
            {
                return _TimeRemaining;
            }
            set
            {
                _TimeRemaining = value;
            }
        }
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }
        public bool Selected
        {
            get
            {
                return _Selected;
            }
            set
            {
                _Selected = value;
            }
        }
        public bool Selectable
        {
            get
            {
                return _Selectable;
            }
            set
            {
                _Selectable = value;
            }
        }
        public float[] StageColor
        {
            get
            {
                return _StageColor;
            }
            set
            {
                _StageColor = value;
            }
        }
        /// <summary>
        /// Moves each RGB component halfway towards 1 and returns a new array each time. For
        /// example, 0.5 becomes 0.75 and 1.0 stays 1.0. Only the first three components are
        /// computed.
        /// </summary>
        public float[] WashedOutStageColor
        {
            get
            {
                float[] color = new float[4];
                color[0] = _StageColor[0]; color[0] = color[0] + (1 - color[0]) / 2;
                color[1] = _StageColor[1]; color[1] = color[1] + (1 - color[1]) / 2;
                color[2] = _StageColor[2]; color[2] = color[2] + (1 - color[2]) / 2;
                return color;
            }
        }

        /// <summary>
        /// Maps the strings "1" to "5" to fixed light colours. Any other input, including null,
        /// gets opaque mid grey at 0.75. Each call returns a new array that the caller may change.
        /// </summary>
        public static float[] GetStageColor(string input)
        {
            float[] color = new float[] { 0.75f, 0.75f, 0.75f, 1f };
            switch (input)
            {
                case "1":
                    color[0] = 1.0f;
                    color[1] = 0.5f;
                    color[2] = 0.5f;
                    break;
                case "2":
                    color[0] = 0.5f;
                    color[1] = 0.5f;
                    color[2] = 1.0f;
                    break;
                case "3":
                    color[0] = 0.5f;
                    color[1] = 1.0f;
                    color[2] = 0.5f;
                    break;
                case "4":
                    color[0] = 1.0f;
                    color[1] = 0.5f;
                    color[2] = 1.0f;
                    break;
                case "5":
                    color[0] = 1.0f;
                    color[1] = 1.0f;
                    color[2] = 0.5f;
                    break;
            }
            return color;
        }
    }
}
