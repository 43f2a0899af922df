/*
 * Implements a callable closure atom that binds its argument list to z150945 with MUtils.mmpat,
 * then runs the first rule whose matcher does not return KStream.theEmptyStream. That rule's body
 * applies the closure found under z150949 to the value built from m50950 by cross with consFunc
 * and nil. Globals.FALSE is returned only if no rule matches.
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
	public class java_text_resources_DateFormatZoneData_it:ClosureAtom
	{
		public java_text_resources_DateFormatZoneData_it(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _this = null;
			// Builds the environment holding the z150945 binding that Dispatch reads back.
			_this = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945, args, env);
			return Dispatch(_this, globals);
		}
		
		public Flowable Dispatch(Environment env, Globals globals)
		{
            Sexp _0 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945).getHead();
			Flowable __ = null;
			Frame match = PairFrame.nil;
			// Only the head of the bound argument is tested.
			if ((object) (__ = MatchFirstRule(_0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(__.getHead());
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150949).apply(((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxxx.m50950).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals);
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
		
		/// <summary>
		/// Accepts any expression and returns the frame it received, adding no bindings.
		/// </summary>
		public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
            return cframe;
		}
	}
}
