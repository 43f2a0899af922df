/*
 * Reads the value bound under z158819 from the environment that apply builds, tests its head
 * against three patterns in a fixed order, and returns a result built from whichever matches
 * first. The match methods form a chain. First comes a functor check through WfeHelper, then a
 * check on the argument count. Each step returns either a Frame of bindings or
 * KStream.theEmptyStream to signal failure. evaluate adjoins the winning frame to its environment
 * and calls closures looked up there, building their argument lists with cross(Compound.consFunc,
 * ...) chains that end in Compound.nil.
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
	
	public class java_util_Map_Entry_getKey:ClosureAtom
	{
		public java_util_Map_Entry_getKey(Environment env):base(env)
		{
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv = null;
			// The incoming argument list, the key z158819 and this closure's own env go to
			// MUtils.mmpat, and evaluate reads z158819 from the environment it returns.
			lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
			return evaluate(lenv, globals);
		}
		
		public  Flowable evaluate(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// The first pattern is tried before the second, and matchAny runs only when both yield
			// the empty stream, so a head that fits the first pattern never reaches the other
			// branches.
			if (!((object) (match = matchFirstPattern(head, frame, env, globals)) == (object) KStream.theEmptyStream))
			{
				// The lookup of z158831 on the next line depends on the binding this adjoined
				// frame carries.
				env = env.adjoin((Frame) match.getHead());
				// Calls z158889 with a two-element list: m58844 applied to a one-element list
				// holding the value of z158831, then the constant z140787. Example: an inner form
				// with arguments a and b gives z158889 applied to (m58844(a), z140787).
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z140787.cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if (!((object) (match = matchSecondPattern(head, frame, env, globals)) == (object) KStream.theEmptyStream))
			{
				// The second pattern binds nothing, so this is the PairFrame.nil that was passed
				// in.
				env = env.adjoin((Frame) match.getHead());
				// Calls m58984 with three items: m58894 applied to the results of z158895 and
				// z160977 called with empty lists, the constant z140787, and z158823 applied to a
				// list holding z1983.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58984).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58894).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158895).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z160977).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z140787.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z1983.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if (!((object) (match = matchAny(head, PairFrame.nil, env, globals)) == (object) KStream.theEmptyStream))
			{
				// matchAny ignores the expression and returns the frame it was given, and this
				// branch yields Compound.nil without calling anything.
				env = env.adjoin((Frame) match.getHead());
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
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null)
				return matchSecondPatternArgs(((Compound) (object) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public  Flowable matchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list succeeds, so a z158847 form with any argument fails.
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
			// Requires exactly one argument: a nil list fails the first test and two or more fail
			// the cdr test.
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
			// One or three arguments yield the empty stream. With two, the first is bound to
			// z158831 and the second to m58832, and each addBinding result replaces cframe so the
			// returned frame holds both.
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
