/*
 * Gives the partial class xxxxx a public parameterless constructor that does nothing, so instances
 * can be created with no arguments.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu_jnbhf00_nmtq
{
    public partial class xxxxx
    {
        /// <summary>
        /// The constructor body is empty, so no fields or state are set up here.
        /// </summary>
        public xxxxx ()
        {
        }
    }
} // end of namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu_jnbhf00_nmtq
