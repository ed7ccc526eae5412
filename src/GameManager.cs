using UnityEngine;

/// <summary>
/// One for the whole game, kept across scene loads: the press position of the current drag, the
/// feeding bar, and the wished food.
/// </summary>
public class GameManager : MonoBehaviour
{
    static GameManager instance;

    public Vector3 drag_start_position;
    public float fill_amount;
    public int fruit_wanted;
    public int last_fruit_wanted;

    public static GameManager Instance
    {
        get
        {
            if (!instance)
            {
                instance = new GameObject("GameManager").AddComponent<GameManager>();
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }
}
