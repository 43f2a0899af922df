/*
 * Applies the closure by matching its argument compound against one fixed pattern and passing the
 * resulting environment, with globals, to z17337, returning its result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps

{
	
	public partial class com_ms_wfc_ui_Bitmap_Bitmap:ClosureAtom
	{
		public com_ms_wfc_ui_Bitmap_Bitmap(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment m;
			// The environment captured by the constructor goes to the matcher along with the
			// arguments.
			m = MUtils.mmpat(MatchPatterns.PatternSet.m4546, args, env);
			return z17337(m, globals);
		}
		
	}
}
