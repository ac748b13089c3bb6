/*
 * Holds one score and one maximum score with plain get and set accessors; Score is single
 * precision while MaxScore is double, so comparing them widens Score to double.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace SYNEMEX.Qtiv2p1
{
    [KnownType(typeof(AssessmentScore))]
    public class AssessmentScore
    {
        private float _score;

        public float Score
        {
            get { return _score; }
            set { _score = value; }
        }

        private double _maxscore;

        public double MaxScore
        {
            get { return _maxscore; }
            set { _maxscore = value; }
        }

    }
}
