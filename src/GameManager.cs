/*
 * Shows the level's win panel or one of its fail panels on request; Awake stores the newest
 * instance in Instance for other scripts to reach.
 */
using UnityEngine;

namespace Logic
{
    public class GameManager : MonoBehaviour
    {
        public static GameManager Instance;
        public GameObject CompletePanel;
        public GameObject[] FailPanels;

        void Awake()
        {
            Instance = this;
        }

        public void TaskComplete()
        {
            CompletePanel.SetActive(true);
        }

        public void GameLoose(int Index)
        {
            FailPanels[Index].SetActive(true);
        }
    }
}
