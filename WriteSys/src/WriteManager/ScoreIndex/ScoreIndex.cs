/*
 * Holds one mutable name string, which stays null until ScoreIndexName is assigned.
 */
namespace WriteSys.WriteManager.ScoreIndex
{
    public class ScoreIndex
    {
        public ScoreIndex()
		{

		}

        private string jl;

        public string ScoreIndexName
        {
            get { return jl; }
            set { jl = value; }
        }
    }
}
