/*
 * Closure that passes its argument list, the symbol z1395 and its captured environment to
 * MUtils.mmpat, then reads z1395 back as an expression and tests it against two matchers in order.
 * A match by m406 returns the value of z1399, a match by z1407 returns Compound.nil, and otherwise
 * Globals.FALSE comes back.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;

namespace Zenletia.JLCA.Maps {
	public class java_awt_AWTError : ClosureAtom {
		public java_awt_AWTError(Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment ret = null;
			ret = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu00_nmtq.xxxx.z1395,args,env);
			return z1405(ret,globals);
		}
		
		public Flowable z1405(Environment env, Globals globals)
		{
			Sexp expr =env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu00_nmtq.xxxx.z1395).getHead();
			Flowable res= null;
			// A result counts as a match when it differs from KStream.theEmptyStream. m406 and
			// z1407 both return the frame they receive, here PairFrame.nil, so the branch taken
			// rests on how PairFrame.nil compares with that stream.
			if((res=m406(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu00_nmtq.xxxx.z1399);
			}
			else if((res=z1407(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable z1407(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m406(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
}
}
