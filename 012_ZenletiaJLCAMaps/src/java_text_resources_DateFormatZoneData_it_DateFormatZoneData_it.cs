/*
 * Implements a closure atom that accepts an argument bound to z150945 of the form m50960 applied
 * to exactly one argument. It binds that argument to z150957 and returns what z150961 names in the
 * extended environment. MatchFunctorRule verifies the functor, and MatchFunctorArguments checks
 * the argument count and adds the binding. Either stage can stop the rule by returning
 * KStream.theEmptyStream, after which MatchFallbackRule yields nil for any other input.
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
	public class java_text_resources_DateFormatZoneData_it_DateFormatZoneData_it:ClosureAtom
	{
		public java_text_resources_DateFormatZoneData_it_DateFormatZoneData_it(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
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
			// The functor rule must come before the fallback, since the fallback returns a frame
			// for every expression.
			if ((object) (__ = MatchFunctorRule(_0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame head makes z150957 available to the lookup below.
				env = env.adjoin(__.getHead());
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150961);
            }
            else if ((object) (__ = MatchFallbackRule(_0, match, env, globals)) != KStream.theEmptyStream)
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
		
		public Flowable MatchFunctorRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp pattern_exp = null;
			// A non-null result from wfeFunctorCheckExpression means the m50960 form matched; its
			// cdr holds the arguments.
			if ((object) (pattern_exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50960))) != null) return MatchFunctorArguments(((Compound) pattern_exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument passes, being a non-nil list with a nil tail. For example, (A)
			// binds A to z150957, while () or (A B) return the empty-stream sentinel.
			if ((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150957, (Flowable) exp.car));
				return cframe;
			}
            return KStream.theEmptyStream;
		}
	}
}
