/*
 * Implements a closure atom that dispatches on the shape of its argument, bound to z150945,
 * through three ordered rules. The nested rule needs the m50960 functor wrapping exactly one
 * argument, which must itself be the z150971 functor with exactly two arguments. Those two
 * arguments become the bindings m50968 and z150957, and the result is z150961 looked up in the
 * extended environment. The empty rule needs the m50976 functor with no arguments and applies the
 * closure under z150977 to an empty list. Otherwise the fallback yields nil. Each matcher stage
 * hands a frame to the next or returns KStream.theEmptyStream to stop its rule.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;
	public class java_text_resources_DateFormatZoneData_is_getContents:ClosureAtom
	{
		public java_text_resources_DateFormatZoneData_is_getContents(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _this = null;
			_this = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945, args, env);
			return Dispatch(_this, globals);
		}
		
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp _0 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945).getHead();
			Flowable __ = null;
			Frame match = PairFrame.nil;
			// The fallback accepts any expression, so it must stay last or the two functor rules
			// would never be tried.
			if ((object) (__ = MatchNestedFunctorRule(_0, match, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame exposes m50968 and z150957 to the lookup that follows.
				env = env.adjoin(__.getHead());
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150961);
            }
			else if ((object) (__ = MatchEmptyFunctorRule(_0, match, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(__.getHead());
                // The empty rule adds no bindings, and the closure is called with nil as its
                // argument list.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150977).apply(Compound.nil, (Flowable) null, globals);
			}
            else if ((object) (__ = MatchFallbackRule(_0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(__.getHead());
				return Compound.nil;
			}
            return Globals.FALSE;
		}
		
		public Flowable MatchFallbackRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
            return cframe;
		}
		
		public Flowable MatchEmptyFunctorRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp pattern_exp = null;
            if ((object) (pattern_exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50976))) != null)
                return MatchNoArguments(((Compound) pattern_exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
		}
		
		public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the functor has no arguments; a single argument already makes the
			// rule fail.
			if ((object) exp == Compound.nil)
				return cframe;
            return KStream.theEmptyStream;
		}
		
		public Flowable MatchNestedFunctorRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp pattern_exp = null;
			if ((object) (pattern_exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50960))) != null) return MatchSingleArgument(((Compound) pattern_exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required, and it is matched again as a functor term rather
			// than bound directly.
			if ((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)
				return MatchInnerFunctor(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp pattern_exp = null;
			if ((object) (pattern_exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150971))) != null) return MatchPairArguments(((Compound) pattern_exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		
		public Flowable MatchPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length() must be exactly 2: the first element goes to m50968 and the second to
			// z150957. For example, (X Y) binds m50968 to X and z150957 to Y, while (X) or (X Y Z)
			// fail.
			if (exp.Length() == 2)
			{
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50968, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150957, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
