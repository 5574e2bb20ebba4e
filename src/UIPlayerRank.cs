/*
 * Shows one leaderboard row with the rank, the name and a count passed in as kill, and colours the
 * name and count green for rank 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPlayerRank : MonoBehaviour {

	[SerializeField]
	private Text m_txtnameplayer;
	[SerializeField]
	private Text m_txtwin;
	[SerializeField]
	private Text m_txtrank;
    [SerializeField]
    private int m_rank;

	public void SetDataPlayerRank(string nameplayer, string kill, int rank)
	{
        m_rank = rank;
        m_txtrank.text = rank.ToString();
		m_txtnameplayer.text = nameplayer;
		m_txtwin.text = kill;
        // Ranks other than 1 keep whatever colour the texts already have.
        if (rank == 1)
        {
            m_txtnameplayer.color = Color.green;
            m_txtwin.color = Color.green;
        }
	}
}
