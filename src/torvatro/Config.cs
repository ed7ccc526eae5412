/*
 * Static helpers that wrap common Unity calls and iTween tweens: Animator, colliders,
 * SpriteRenderer, AudioSource, ParticleSystem, parenting, movement, scale and rotation. Most come
 * as overloads that take either a GameObject or a name looked up with GameObject.Find on every
 * call. Find returns null for a missing or inactive object, so name-based helpers that then read a
 * component throw a NullReferenceException. Drag is attached and removed here, and Hit_ pairs a
 * sound with a particle burst. BgSoundScript, which keeps its object alive across scene loads,
 * sits in this file as well.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace torvatro
{
	/// <summary>
	/// Every member is static; the MonoBehaviour base supplies the Destroy that _Destroy_Drag
	/// calls.
	/// </summary>
	public class Config : MonoBehaviour
	{

        #region Animation
        /// <summary>
        /// Disabling the Animator stops it from updating, so the object holds its current pose
        /// until it is enabled again. Drag uses the GameObject overload this way while a tool is
        /// held.
        /// </summary>
        public static void _Animation_Enable(string ob, bool flag) {
            GameObject.Find(ob).GetComponent<Animator>().enabled = flag;
        }
        public static void _Animation_Enable(GameObject ob, bool flag) {
            ob.GetComponent<Animator>().enabled = flag;
        }
        /// <summary>
        /// These overloads share the name but play the named state at once; the type of the second
        /// argument picks the overload.
        /// </summary>
        public static void _Animation_Enable(string ob, string clip) {
            GameObject.Find(ob).GetComponent<Animator>().Play(clip);
        }
        public static void _Animation_Enable(GameObject ob, string clip) {
            ob.GetComponent<Animator>().Play(clip);
        }        
        #endregion
        #region Box
        public static void _Box_Collider_Enable(string ob, bool flag) {
            GameObject.Find(ob).GetComponent<BoxCollider>().enabled = flag;
        }
        public static void _Box_Collider_Enable(GameObject ob, bool flag) {
            ob.GetComponent<BoxCollider>().enabled = flag;
        }
        #endregion
        #region Button
        public static void _Button_Enable(string ob, bool flag) {
            GameObject.Find(ob).GetComponent<tk2dButton>().enabled = flag;
        }
        #endregion
        #region Color
        /// <summary>
        /// Replaces the whole color with white at the given alpha, so any tint is lost; 0 is fully
        /// transparent, 1 opaque.
        /// </summary>
        public static void _Apacity_Color(string ob, float value) {
            GameObject.Find(ob).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, value);
        }
        #endregion
        #region iTween Animation
        #region move

        #region position
        /// <summary>
        /// iTweenPath.GetPath looks the path up by name, and the object follows it at constant
        /// speed over time seconds.
        /// </summary>
        public static void _Move_Path(string ob, string path, float time) {
            iTween.MoveTo(GameObject.Find(ob), iTween.Hash("path", iTweenPath.GetPath(path), "easeType", iTween.EaseType.linear,"time",time));
        }
        /// <summary>
        /// islocal true makes x and y relative to the parent; z is not passed and keeps its value.
        /// </summary>
        public static void _Move(string ob, float x, float y, float time) {
            iTween.MoveTo(GameObject.Find(ob), iTween.Hash("x", x, "y", y, "easeType", iTween.EaseType.linear, "time", time,"islocal",true));
        }
        /// <summary>
        /// Target is the world position of the object named pos, read once at the call, so later
        /// movement of pos is not followed.
        /// </summary>
        public static void _Move(string ob, string pos, float time) {
            iTween.MoveTo(GameObject.Find(ob), iTween.Hash("position", GameObject.Find(pos).transform.position, "easeType", iTween.EaseType.linear,"time",time));
        }
        public static void _Move(GameObject ob, GameObject pos, float time) {
            iTween.MoveTo(ob, iTween.Hash("position", pos.transform.position, "easeType", iTween.EaseType.linear, "time", time));
        }
        public static void _Move(GameObject ob, string pos, float time) {
            iTween.MoveTo(ob, iTween.Hash("position", GameObject.Find(pos).transform.position, "easeType", iTween.EaseType.linear, "time", time));
        }
        public static void _Move(GameObject ob, Vector2 pos, float time)
        {
            iTween.MoveTo(ob, iTween.Hash("position", pos, "easeType", iTween.EaseType.linear, "time", time));
        }
        /// <summary>
        /// Only "bounce", "loop" and "pingpong" start a tween; any other str does nothing. For the
        /// loop modes str is passed straight through as iTween's looptype.
        /// </summary>
        public static void _Move(string ob, float x, float y, float time,string str)
        {
            if (str == "bounce") {//bounce
                iTween.MoveTo(GameObject.Find(ob), iTween.Hash("x", x, "y", y, "time", time, "easeType", iTween.EaseType.easeInOutBounce, "islocal", true));
            }
            if (str == "loop" || str == "pingpong")
            {
                iTween.MoveTo(GameObject.Find(ob), iTween.Hash("x", x, "y", y,  "easeType", iTween.EaseType.linear, "time", time, "islocal", true, "looptype",str));
            }
        }

        #endregion
        #region position y
        public static void _Move(string ob,float y, float time) {
            iTween.MoveTo(GameObject.Find(ob), iTween.Hash("y", y, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
        }
        /// <summary>
        /// The string's value is never read; supplying any string picks this overload and its
        /// bounce easing.
        /// </summary>
        public static void _Move(string ob, float y, float time,string bounce)
        {
            iTween.MoveTo(GameObject.Find(ob), iTween.Hash("y", y,  "easeType", iTween.EaseType.easeInOutBounce, "time", time, "islocal", true));
        }
        public static void _Move_X(string ob, float x, float time) {
            iTween.MoveTo(GameObject.Find(ob), iTween.Hash("x", x, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
        }
        public static void _Move(GameObject ob, float x, float y, float time) {
            iTween.MoveTo(ob, iTween.Hash("x", x, "y", y, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
        }
        #endregion
        #region scale
        /// <summary>
        /// Only the given axes are tweened, so this changes y alone and keeps x and z.
        /// </summary>
        public static void _Scale_As_Y(string ob, float y, float time) {
            iTween.ScaleTo(GameObject.Find(ob), iTween.Hash("y", y, "easeType", iTween.EaseType.linear, "time", time));
        }
        public static void _Scale(string ob, float x,float y, float time) {
            iTween.ScaleTo(GameObject.Find(ob), iTween.Hash("x", x, "y",y, "easeType", iTween.EaseType.linear, "time", time));
        }
        public static void _Scale(GameObject ob, float x, float y, float time)
        {
            iTween.ScaleTo(ob, iTween.Hash("x", x, "y", y, "easeType", iTween.EaseType.linear, "time", time));
        }
        /// <summary>
        /// Copies the localScale of the object named pos, sampled once when called.
        /// </summary>
        public static void _Scale(string ob, string pos, float time) {
            iTween.ScaleTo(GameObject.Find(ob), iTween.Hash("scale", GameObject.Find(pos).transform.localScale, "easeType", iTween.EaseType.linear, "time", time));
        }
        public static void _Scale(GameObject ob, string pos, float time) {
            iTween.ScaleTo(ob, iTween.Hash("scale", GameObject.Find(pos).transform.localScale, "easeType", iTween.EaseType.linear, "time", time));
        }
        public static void _Scale(GameObject ob, GameObject pos, float time) {
            iTween.ScaleTo(ob, iTween.Hash("scale", pos.transform.localScale, "easeType", iTween.EaseType.linear, "time", time));
        }
        /// <summary>
        /// looptype loop repeats the tween indefinitely, until it is stopped elsewhere.
        /// </summary>
        public static void _Scale_As_Loop(string ob, float x, float y, float time)
        {
            iTween.ScaleTo(GameObject.Find(ob), iTween.Hash("x", x, "y", y, "easeType", iTween.EaseType.linear, "time", time,"looptype","loop"));
        }
        #endregion
        #region Parents
   /// <summary>
   /// Setting transform.parent keeps the world position, so the local position changes to match the
   /// new parent.
   /// </summary>
   public static void _Parent_Change(string ob, string parent) {
            GameObject.Find(ob).transform.parent = GameObject.Find(parent).transform;
        }
        public static void _Parent_Change(GameObject ob, GameObject parent) {
            ob.transform.parent = parent.transform;
        }
        public static void _Parent_Change(string ob, GameObject parent) {
            GameObject.Find(ob).transform.parent = parent.transform;
        }
        public static void _Parent_Change(GameObject ob, string parent) {
            ob.transform.parent = GameObject.Find(parent).transform;
        }
        #endregion
        #region rotate angle
   /// <summary>
   /// No islocal here, so z is a world-space angle; Rotate_To below uses local angles instead.
   /// </summary>
   public static void _Rotation_Z_Angle(string ob, float rotate_z, float time) {
            iTween.RotateTo(GameObject.Find(ob), iTween.Hash("z", rotate_z, "easeType", iTween.EaseType.linear, "time", time));
        }
        #endregion
        #region rotation
   /// <summary>
   /// Copies the world z angle of the object named rotation, read once at the call.
   /// </summary>
   public static void _Rotation_Z_Angle(GameObject ob, string rotation, float time) {
            iTween.RotateTo(ob, iTween.Hash("z", GameObject.Find(rotation).transform.eulerAngles.z, "easeType", iTween.EaseType.linear, "time", time));
        }
        #endregion
        #endregion
        #endregion
        #region SpriteRenderer
        public static void _Sprite_Renderer_Enable(string ob,bool flag) {
            GameObject.Find(ob).GetComponent<SpriteRenderer>().enabled = flag;
        }
        public static void _Sprite_Renderer_Enable(GameObject ob, bool flag) {
            ob.GetComponent<SpriteRenderer>().enabled = flag;
        }
        #endregion
        #region Sound And Effect
        /// <summary>
        /// Only 1 plays and only 0 stops; any other value leaves the particle system as it is.
        /// </summary>
        public static void _Particle_Mode(string ob,int i) {
            if (i == 1) {
                GameObject.Find(ob).GetComponent<ParticleSystem>().Play();
            }
            if (i == 0) {
                GameObject.Find(ob).GetComponent<ParticleSystem>().Stop();
            }
        }
        /// <summary>
        /// Unlike _Particle_Mode, any value other than 1 stops the sound; the name alone plays it.
        /// </summary>
        public static void play_sound(string ob, int i = 1)
        {
            // AudioSource.Play restarts the clip from its start if it is already playing.
            if (i == 1)
            {
                GameObject.Find(ob).GetComponent<AudioSource>().Play();
            }
            else
            {
                GameObject.Find(ob).GetComponent<AudioSource>().Stop();
            }
        }
        #endregion
        #region Drag Adjust
        /// <summary>
        /// AddComponent also brings a BoxCollider through Drag's RequireComponent if none exists.
        /// Calling it again adds a second Drag, and both then respond to the mouse.
        /// </summary>
        public static void Add_Drag(string ob) {
            GameObject.Find(ob).AddComponent<Drag>();
        }
        public static void Add_Drag(GameObject ob) {
            ob.AddComponent<Drag>();
        }
        /// <summary>
        /// Destroy removes the component after the current frame, so its mouse callbacks can still
        /// run within that frame.
        /// </summary>
        public static void _Destroy_Drag(string ob) {
            Destroy(GameObject.Find(ob).GetComponent<Drag>());
        }
        public static void _Destroy_Drag(GameObject ob) {
            Destroy(ob.GetComponent<Drag>());
        }
        #endregion
        #region other
        /// <summary>
        /// The Vector2 converts to a Vector3 with z 0, so any local z offset is cleared.
        /// </summary>
        public static void _set_position(string ob, float x, float y) {
            GameObject.Find(ob).transform.localPosition = new Vector2(x,y);
        }
        public static void _set_position(GameObject ob, float x, float y) {
            ob.transform.localPosition = new Vector2(x,y);
        }
        public static void _Change_Sprite(string ob, Sprite sp) {
            GameObject.Find(ob).GetComponent<SpriteRenderer>().sprite = sp;
        }
        public static void _Change_Sprite(GameObject ob, Sprite sp) {
            ob.GetComponent<SpriteRenderer>().sprite = sp;
        }
        /// <summary>
        /// Local z rotation, unlike _Rotation_Z_Angle; the string overloads copy the world z angle
        /// of the named object into this local target.
        /// </summary>
        public static void Rotate_To(string ob, float rotate_z, float time) {
            iTween.RotateTo(GameObject.Find(ob), iTween.Hash("z", rotate_z, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
        }
        public static void Rotate_To(GameObject ob, float rotate_z, float time) {
            iTween.RotateTo(ob, iTween.Hash("z", rotate_z, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
        }
        public static void Rotate_To(string ob, string pos, float time)
        {
            iTween.RotateTo(GameObject.Find(ob), iTween.Hash("z", GameObject.Find(pos).transform.eulerAngles.z, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
        }
        public static void Rotate_To(GameObject ob, string pos, float time) {
            iTween.RotateTo(ob, iTween.Hash("z", GameObject.Find(pos).transform.eulerAngles.z, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
        }
        public static void Rotate_To(string ob, GameObject pos, float time) {
            iTween.RotateTo(GameObject.Find(ob), iTween.Hash("z", pos.transform.eulerAngles.z, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
        }
        /// <summary>
        /// pingpong swings back and forth between the start angle and rotate_z indefinitely.
        /// </summary>
        public static void z_rotate_local_pingpong(string ob, float rotate_z, float time)
        {
            iTween.RotateTo(GameObject.Find(ob), iTween.Hash("z", rotate_z, "easeType", iTween.EaseType.linear, "time", time, "islocal",true,"looptype","pingpong"));
        }
        /// <summary>
        /// Sets SpriteRenderer.sortingOrder; within one sorting layer, higher values are drawn on
        /// top.
        /// </summary>
        public static void _change_layer(string ob, int order) {
            GameObject.Find(ob).GetComponent<SpriteRenderer>().sortingOrder = order;
        }
        public static void _change_layer(GameObject ob, int order) {
            ob.GetComponent<SpriteRenderer>().sortingOrder = order;
        }
        /// <summary>
        /// Speed replaces time, so the duration follows from distance; for example, 4 units at
        /// speed 2 takes 2 seconds.
        /// </summary>
        public static void move_obj_speed(string ob, float x, float y, float speed) {
            iTween.MoveTo(GameObject.Find(ob), iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"speed",speed,"islocal",true));
        }
        public static void Hit_() {
            play_sound("TaskSound (1)",1);
            _Particle_Mode("Hit_03",1);
        }
        /// <summary>
        /// Builds the particle object's name from i; for example, i = 2 looks for "Hit_03 (2)".
        /// </summary>
        public static void Hit_(int i) {
            play_sound("cc (1)", 1);
            _Particle_Mode("Hit_03 (" + i + ")", 1);
        }
        /// <summary>
        /// Same effect as the string-clip overload of _Animation_Enable.
        /// </summary>
        public static void clip_anime(string ob,string clip) {
            GameObject.Find(ob).GetComponent<Animator>().Play(clip);
        }

        #endregion
        #region Load
        /// <summary>
        /// Always loads LoadingScene in Single mode, which unloads every scene that is open now.
        /// </summary>
        public static void Load_Scene(int sceneNo) {
            SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        }
        #endregion
    }


}

/// <summary>
/// DontDestroyOnLoad in Start keeps this object through Single-mode loads such as Load_Scene's;
/// Unity applies it only to root objects.
/// </summary>
public class BgSoundScript : MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
        //在转场景的時候不要刪除该物件
        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    private void Update()
    {

    }
}
