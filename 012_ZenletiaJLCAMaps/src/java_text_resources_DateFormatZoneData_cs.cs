/*
 * Dispatches on its first argument with two catch-all matchers tried in order, after apply binds
 * the arguments under z150945 in the captured environment. matchFirstAny tests nothing and returns
 * the frame it is given, so whether its branch runs does not depend on the input. That branch
 * calls the closure bound to z150949 with an argument list built from m50950, and the second
 * branch yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public  class java_text_resources_DateFormatZoneData_cs:ClosureAtom
	{
		public java_text_resources_DateFormatZoneData_cs(Environment env):base(env){}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945, args, this.env);
			return evaluateRules(env, globals);
		}
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			Sexp expr_1 = env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945).getHead();
			Flowable cs_1 = null;
			Frame cframe_1 = PairFrame.nil;
			if (((cs_1 = matchFirstAny(expr_1, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream)){
				env = env.adjoin((Frame)cs_1.getHead());
				// The argument list comes from calling cross on m50950 with Compound.consFunc and
				// an empty tail, and no expression is passed to the call.
				return env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150949).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxxx.m50950).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals);
			}
			else{if (((cs_1 = matchSecondAny(expr_1, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream)){
				env = env.adjoin((Frame)cs_1.getHead());
				return Compound.nil;
			}
			else{
				return Globals.FALSE;
			}
			}
		}
		/// <summary>
		/// Both matchers perform no test and return the frame unchanged, which here is the empty
		/// frame.
		/// </summary>
		public Flowable matchSecondAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable matchFirstAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
