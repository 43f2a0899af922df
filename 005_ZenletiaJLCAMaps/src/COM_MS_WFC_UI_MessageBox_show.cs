/*
 * Defines a closure atom whose apply passes its argument compound, the expression symbol and the
 * env it reads to MUtils.mmpat.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_wfc_ui_MessageBox_show : ClosureAtom
	{
		public com_ms_wfc_ui_MessageBox_show(Environment env)
			: base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment envpat = null;
			envpat = MUtils.mmpat(global::Zenletia.JLCA.Maps.AtomTables.MapSymbols.ExpressionSymbol, args, env);
			// The environment returned by mmpat goes with the globals to z138079, and that
			// Flowable becomes apply's result.
			return z138079(envpat, globals);
		}
	}
}
