/*
 * Implements a callable closure atom that binds its incoming argument list to the z150945 variable
 * through MUtils.mmpat and then tries its rules in order. A matcher signals failure by returning
 * KStream.theEmptyStream. On success, the head of the returned frame is adjoined to the
 * environment and that rule's body runs. The first rule's body applies the closure stored under
 * z150949 to the value built from m50950 by cross with consFunc and nil. Globals.FALSE is returned
 * only when no rule produces a frame.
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
	public class java_text_resources_DateFormatZoneData_is:ClosureAtom
	{
		public java_text_resources_DateFormatZoneData_is(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Pattern-matches args against the z150945 parameter, giving the environment in which
		/// Dispatch looks the argument up again.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _this = null;
			_this = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945, args, env);
			return Dispatch(_this, globals);
		}
		
		public Flowable Dispatch(Environment env, Globals globals)
		{
			// Only the head of the bound value is tested by the rule matchers, not the whole
			// argument list.
			Sexp _0 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945).getHead();
			Flowable __ = null;
			Frame match = PairFrame.nil;
			// The sentinel is compared by reference, so any frame returned by a matcher counts as
			// a match.
			if ((object) (__ = MatchFirstRule(_0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(__.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150949).apply(((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxxx.m50950).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals);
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
		
		/// <summary>
		/// Accepts any expression by returning the frame passed in unchanged, so it adds no
		/// bindings for the rule body.
		/// </summary>
		public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
            return cframe;
		}
	}
}
