/*
 * Recognizes a call whose first argument is a form headed by m50960 with exactly one argument. It
 * binds that argument under z150957 and returns the value of z150961 from the extended
 * environment. apply first binds the incoming arguments under z150945 in the closure's captured
 * environment. evaluateRules then tries the specific pattern before the catch-all, which yields
 * Compound.nil.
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
	public  class java_text_resources_DateFormatZoneData_cs_DateFormatZoneData_cs:ClosureAtom
	{
		public java_text_resources_DateFormatZoneData_cs_DateFormatZoneData_cs(Environment env):base(env){}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945, args, this.env);
			return evaluateRules(env, globals);
		}
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			// Only the first of the bound arguments is inspected.
			Sexp expr_1 = env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945).getHead();
			Flowable cs_1 = null;
			Frame cframe_1 = PairFrame.nil;
			// The specific pattern is tried first because matchAny tests nothing and would
			// otherwise take every input.
			if (((cs_1 = matchFirstPattern(expr_1, cframe_1, env, globals)) != KStream.theEmptyStream)){
				env = env.adjoin((Frame)cs_1.getHead());
				return env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150961);
			}
			else{if (((cs_1 = matchAny(expr_1, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream)){
				env = env.adjoin((Frame)cs_1.getHead());
				return Compound.nil;
			}
			else{
				return Globals.FALSE;
			}
			}
		}
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression is treated as a functor mismatch and becomes
			// the empty stream, the failure signal.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50960)) != null){
				return bindArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable bindArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			;
			// For (m50960 x) the frame gains z150957 → x, while (m50960) and (m50960 x y) both
			// fail.
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil))){
				cframe = cframe.addBinding(new Binding((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150957, (Flowable)exp.car));
				return cframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
	}
}
