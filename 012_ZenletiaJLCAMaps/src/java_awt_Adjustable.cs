/*
 * Closure that passes its arguments, the symbol z1395 and its captured environment to MUtils.mmpat
 * and gives the resulting environment to z1397. z1397 takes the head of z1395's value as an
 * expression and tries m398, then m400. The first match returns z1399's value, the second returns
 * Compound.nil, and Globals.FALSE follows when neither matches.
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
	public class java_awt_Adjustable : ClosureAtom {
		public java_awt_Adjustable(Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment ret = null;
			ret = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu00_nmtq.xxxx.z1395,args,env);
			return z1397(ret,globals);
		}
		
		public Flowable z1397(Environment env, Globals globals)
		{
			Sexp expr =env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu00_nmtq.xxxx.z1395).getHead();
			Flowable res= null;
			if((res=m398(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu00_nmtq.xxxx.z1399);
			}
			else if((res=m400(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable m400(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Gives back the frame it receives without inspecting expr, so whether z1397 takes this
		/// branch depends on how PairFrame.nil compares with KStream.theEmptyStream.
		/// </summary>
		public Flowable m398(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
}
}
