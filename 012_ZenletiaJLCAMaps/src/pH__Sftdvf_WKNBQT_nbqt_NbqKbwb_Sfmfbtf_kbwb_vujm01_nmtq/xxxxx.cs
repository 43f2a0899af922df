/*
 * Adds a public parameterless constructor to the partial class xxxxx, and that constructor runs no
 * code.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq
{
    public partial class xxxxx
    {
        #region Constructor(s)
        /// <summary>
        /// Creating an xxxxx through this constructor sets no state.
        /// </summary>
        public xxxxx()
        {
        }
        #endregion
    }
}
