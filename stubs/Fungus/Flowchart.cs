// Stand-in for Fungus' Flowchart, not Fungus itself: a block is the list of messages to scene
// objects that the scene sets up (as a block's Send Message commands would), sent in order.
using System.Collections.Generic;
using UnityEngine;

namespace Fungus
{
    public class Flowchart : MonoBehaviour
    {
        public Dictionary<string, List<(GameObject target, string message)>> blocks = new Dictionary<string, List<(GameObject, string)>>();

        public bool ExecuteBlock(string blockName)
        {
            if (!blocks.TryGetValue(blockName, out List<(GameObject target, string message)> block))
            {
                Debug.LogError("Block " + blockName + " does not exist");
                return false;
            }
            foreach ((GameObject target, string message) in block) target.SendMessage(message);
            return true;
        }
    }
}
