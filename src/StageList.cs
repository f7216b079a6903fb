/*
 * Pairs a prompt string with a list of stages. Clone clears the list first and adds a new copy of
 * each source stage, replacing any earlier contents.
 */
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
    public class StageList
    {
        public string Prompt = string.Empty;
        public List<Stage> Stages = new List<Stage>();

        public StageList()
        { }
        public StageList(StageList inputStages) { Clone(inputStages); }
        public void Clone(StageList inputStages)
        {
            Prompt = inputStages.Prompt;
            Stages.Clear();
            foreach (Stage inputStage in inputStages.Stages)
                Stages.Add(new Stage(inputStage));
        }
    }
}
