/*
 * Implements a closure atom that unwraps one functor application. Its argument, bound to z150945,
 * must be the m50960 functor with exactly one argument. That argument is bound to z150957, and the
 * result is whatever z150961 names in the extended environment. MatchFunctorRule checks the
 * functor and hands its argument list to MatchFunctorArguments, each stage passing a frame forward
 * or returning KStream.theEmptyStream to stop. Any other shape falls through to MatchFallbackRule,
 * which yields nil.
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
	public class java_text_resources_DateFormatZoneData_is_DateFormatZoneData_is:ClosureAtom
	{
		public java_text_resources_DateFormatZoneData_is_DateFormatZoneData_is(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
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
			// Rules are tried in order and the first non-empty result is used, so the functor rule
			// must stay ahead of the fallback, which accepts any expression.
			if ((object) (__ = MatchFunctorRule(_0, match, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes the z150957 binding visible to the lookup
				// below.
				env = env.adjoin(__.getHead());
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150961);
            }
            else if ((object)(__ = MatchFallbackRule(_0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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
		
		public Flowable MatchFunctorRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Sexp pattern_exp = null;
            // A non-null result means expr has the m50960 functor form; the result is cast to
            // Compound, and its cdr is treated as the argument list.
            if ((object)(pattern_exp = WfeHelper.wfeFunctorCheckExpression(expr, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50960))) != null)
                return MatchFunctorArguments(((Compound) pattern_exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
		}
		
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a list of exactly one element, meaning non-nil with a nil tail. For (A), A
			// is bound to z150957; for () or (A B), the rule fails.
			if ((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150957, (Flowable) exp.car));
				return cframe;
			}
            return KStream.theEmptyStream;
		}
	}
}
