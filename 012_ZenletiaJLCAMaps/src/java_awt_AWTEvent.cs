/*
 * Closure that hands its argument list, the symbol z1395 and its captured environment to
 * MUtils.mmpat, then takes the head of z1395's value in the returned environment and tries z1413
 * and then m414 on it. A z1413 match yields the value of z1399, an m414 match yields Compound.nil,
 * and no match yields Globals.FALSE.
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
	public class java_awt_AWTEvent : ClosureAtom {
		public java_awt_AWTEvent(Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment ret = null;
			ret = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu00_nmtq.xxxx.z1395,args,env);
			return m412(ret,globals);
		}
		
		public Flowable m412(Environment env, Globals globals)
		{
			Sexp expr =env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu00_nmtq.xxxx.z1395).getHead();
			Flowable res= null;
			if((res=z1413(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// The frame matched by z1413 is adjoined before the lookup, so z1399 is read from
				// the extended environment. A head that is not a Frame throws
				// InvalidCastException.
				env=env.adjoin((Frame)res.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu00_nmtq.xxxx.z1399);
			}
			else if((res=m414(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable m414(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z1413(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
}
}
