// Stand-in for the I2 Localization library (I2.Loc): there is no language source here, so a term is
// shown as its own text.
using UnityEngine;
using UnityEngine.UI;

namespace I2.Loc
{
    public class Localize : MonoBehaviour
    {
        public string Term { get; private set; }

        public void SetTerm(string primary)
        {
            Term = primary;
            GetComponent<Text>().text = primary;
        }
    }
}
