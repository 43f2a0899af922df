/*
 * Dispatches on the shape of the first argument by trying structural pattern matchers in a fixed
 * order. Each matcher returns a frame of bindings on success or KStream.theEmptyStream on failure.
 * apply binds the incoming arguments under z150945 in the closure's captured environment, then
 * hands off to evaluateRules, which adjoins the winning frame before building a result. A nested
 * form headed by m50960 yields the value of z150961, a bare m50976 form calls the z150977 closure
 * with no arguments, and the catch-all yields Compound.nil.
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
	public  class java_text_resources_DateFormatZoneData_ca_getContents:ClosureAtom
	{
		public java_text_resources_DateFormatZoneData_ca_getContents(Environment env):base(env){}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// MUtils.mmpat matches args against z150945 starting from this.env, so the rules see
			// the call's arguments next to the variables captured when the closure was built.
			env = MUtils.mmpat((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945, args, this.env);
			return evaluateRules(env, globals);
		}
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			// Only the head of the bound argument list is examined, and no rule looks at later
			// arguments.
			Sexp expr_1 = env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945).getHead();
			Flowable cs_1 = null;
			Frame cframe_1 = PairFrame.nil;
			// The order matters because matchAny tests nothing: placed earlier, it would shadow
			// the two specific patterns.
			if (((cs_1 = matchFirstPattern(expr_1, cframe_1, env, globals)) != KStream.theEmptyStream)){
				// The head of the match result is the frame of bindings, and adjoining it makes
				// the pattern's bindings visible to the lookup below.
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
		/// This catch-all matcher performs no test and returns the frame it was given, so with the
		/// empty frame passed in it adds no bindings.
		/// </summary>
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// This matches only a form with functor m50976 and no arguments: (m50976) matches, but
		/// (m50976 x) does not.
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
		/// The argument list after the functor passes only when it is empty, and the frame comes
		/// back unchanged.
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
		/// A null from wfeFunctorCheckExpression is treated as a functor mismatch and becomes the
		/// empty stream, the matchers' failure signal.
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
			// This requires exactly one argument, a non-empty list with an empty tail, so zero or
			// two arguments fail.
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil))){
				return matchInnerExpression(exp.car, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The single argument must itself be a form headed by z150971 before its parts are bound.
		/// </summary>
		public Flowable matchInnerExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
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
			// For (z150971 a b) the frame gains m50968 → a, then z150957 → b; a list of three
			// fails as a whole, with no partial frame returned.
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
