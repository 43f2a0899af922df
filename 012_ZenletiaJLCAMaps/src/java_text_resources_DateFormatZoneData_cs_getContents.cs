/*
 * Picks a result from the shape of its first argument by testing two specific patterns and then a
 * catch-all, in that order. apply binds the call's arguments under z150945 in the environment
 * captured at construction, then evaluateRules adjoins the first successful frame to that
 * environment. A form (m50960 (z150971 a b)) yields the value of z150961, a bare (m50976) calls
 * the z150977 closure with an empty argument list, and any other input gives Compound.nil. Each
 * matcher signals failure with KStream.theEmptyStream.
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
	public  class java_text_resources_DateFormatZoneData_cs_getContents:ClosureAtom
	{
		public java_text_resources_DateFormatZoneData_cs_getContents(Environment env):base(env){}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat matches args against z150945 on top of this.env, so captured variables stay
			// visible alongside the arguments.
			env = MUtils.mmpat((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945, args, this.env);
			return evaluateRules(env, globals);
		}
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			// The rules test only the head of the bound arguments, so any later arguments are
			// ignored.
			Sexp expr_1 = env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945).getHead();
			Flowable cs_1 = null;
			Frame cframe_1 = PairFrame.nil;
			// matchAny accepts anything, so it must stay last or it would hide both specific
			// patterns.
			if (((cs_1 = matchFirstPattern(expr_1, cframe_1, env, globals)) != KStream.theEmptyStream)){
				// The head of the match result is the frame, and adjoining it exposes the
				// pattern's bindings to the lookup below.
				env = env.adjoin((Frame)cs_1.getHead());
				return env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150961);
			}
			else{if (((cs_1 = matchSecondPattern(expr_1, cframe_1, env, globals)) != KStream.theEmptyStream)){
				env = env.adjoin((Frame)cs_1.getHead());
				return env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150977).apply((Compound)Compound.nil, null, globals);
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
		}
		/// <summary>
		/// This catch-all returns the frame it receives without testing the expression, so it adds
		/// no bindings here.
		/// </summary>
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// This succeeds only for a form with functor m50976 and no arguments: (m50976) passes, but
		/// (m50976 x) fails.
		/// </summary>
		public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50976)) != null){
				return matchEmptyArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only an empty argument list passes, and the frame is returned untouched.
		/// </summary>
		public Flowable matchEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			;
			if (exp == Compound.nil){
				return cframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A null from wfeFunctorCheckExpression means the functor is not m50960, and it becomes
		/// the empty stream.
		/// </summary>
		public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50960)) != null){
				return matchFirstArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable matchFirstArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			;
			// A non-empty list with an empty tail means exactly one argument, so (m50960) and
			// (m50960 x y) fail.
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil))){
				return matchInnerExpression(exp.car, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable matchInnerExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The lone argument must be a form headed by z150971 before its two parts are bound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150971)) != null){
				return bindInnerArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable bindInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			;
			// For (z150971 a b) the frame gains m50968 → a, then z150957 → b; any other length
			// fails without a partial frame.
			if ((exp.Length() == 2)){
				cframe = cframe.addBinding(new Binding((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50968, (Flowable)exp.car));
				exp = exp.cdr;
				;
				cframe = cframe.addBinding(new Binding((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150957, (Flowable)exp.car));
				exp = exp.cdr;
				;
				return cframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
	}
}
