using UnityEngine;

/// <summary>
/// A row of face-down cards: clicking one turns it over (a half turn about Y) and tells the owner
/// which card it was through onClickCard. A turned card takes no more clicks until Reset.
/// </summary>
public class HKTweenFilpCards : MonoBehaviour
{
    /// <summary>
    /// The index of the clicked card in cards.
    /// </summary>
    public delegate void ClickCard(int _index);

    public GameObject[] cards = new GameObject[0];

    /// <summary>
    /// Seconds a turn takes.
    /// </summary>
    public float flipDuration = 0.3f;

    public ClickCard onClickCard;

    private bool[] flipped = new bool[0];

    void Awake()
    {
        Reset();
    }

    /// <summary>
    /// Lays every card face down again and listens to their clicks.
    /// </summary>
    public void Reset()
    {
        flipped = new bool[cards.Length];
        for (int i = 0; i < cards.Length; i++)
        {
            if (cards[i] == null)
            {
                continue;
            }
            cards[i].transform.localRotation = Quaternion.identity;
            UIEventListener.Get(cards[i]).onClick = OnCardClick;
        }
    }

    public bool IsFlipped(int _index)
    {
        return _index >= 0 && _index < flipped.Length && flipped[_index];
    }

    /// <summary>
    /// Turns card _index over; false when there is no such card or it is already turned.
    /// </summary>
    public bool Flip(int _index)
    {
        if (_index < 0 || _index >= cards.Length || cards[_index] == null || IsFlipped(_index))
        {
            return false;
        }
        flipped[_index] = true;
        TweenRotation.Begin(cards[_index], flipDuration, Quaternion.Euler(0f, 180f, 0f));
        return true;
    }

    void OnCardClick(GameObject _go)
    {
        int index = System.Array.IndexOf(cards, _go);
        if (Flip(index) && onClickCard != null)
        {
            onClickCard(index);
        }
    }
}
