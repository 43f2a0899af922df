/*
 * Runs the same three-pattern chain on the head of the value under z158819 as the getKey closure.
 * It differs only in placing the constant z110987 in both result lists where that closure uses
 * z140787. Pattern methods return a Frame on success and KStream.theEmptyStream on failure.
 * evaluate adjoins the frame before it looks up the closures it calls, and the branch order
 * decides which result shape is produced.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public class java_util_Map_Entry_getValue:ClosureAtom
	{
		public java_util_Map_Entry_getValue(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv = null;
			// evaluate reads z158819 from the environment MUtils.mmpat returns, not from the
			// closure's own env.
			lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
			return evaluate(lenv, globals);
		}
		
		public  Flowable evaluate(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// The nested form is checked first. The bare z158847 form is checked only if that
			// fails, and matchAny comes last.
			if (!((object) (match = matchFirstPattern(head, frame, env, globals)) == (object) KStream.theEmptyStream))
			{
				// Adjoining the frame is what lets the next line find z158831 among the bindings
				// made by matchInnerPatternArgs.
				env = env.adjoin((Frame) match.getHead());
				// Only the first inner argument feeds the result. Example: inner arguments k and v
				// bind z158831 to k and m58832 to v, and the return is z158889 applied to
				// (m58844(k), z110987).
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z110987.cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if (!((object) (match = matchSecondPattern(head, frame, env, globals)) == (object) KStream.theEmptyStream))
			{
				// The frame here is still PairFrame.nil, since matchSecondPatternArgs returns
				// cframe unchanged.
				env = env.adjoin((Frame) match.getHead());
				// Builds the same three-item list as the getKey closure's second branch, with
				// z110987 as the middle item, and passes it to m58984.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58984).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58894).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158895).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z160977).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z110987.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z1983.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if (!((object) (match = matchAny(head, PairFrame.nil, env, globals)) == (object) KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) match.getHead());
				// Reached when neither pattern fits. matchAny hands back PairFrame.nil, and the
				// closure returns Compound.nil.
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public  Flowable matchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public  Flowable matchSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from the functor check is cast to Compound so that its cdr, the
			// argument list, can be tested.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null)
				return matchSecondPatternArgs(((Compound) (object) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public  Flowable matchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp == (object) Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public  Flowable matchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) != null)
				return matchFirstPatternArgs(((Compound) (object) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public  Flowable matchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The outer z158839 form must wrap a single argument, which is then matched as the
			// z158835 inner form.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
				return matchInnerPattern(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public  Flowable matchInnerPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) != null)
				return matchInnerPatternArgs(((Compound) (object) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public  Flowable matchInnerPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length() must be exactly 2. The car and then the cdr's car are bound in that order,
			// so the names follow argument position.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
