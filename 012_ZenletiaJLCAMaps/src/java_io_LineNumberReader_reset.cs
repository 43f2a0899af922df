/*
 * Dispatches a closure call on the shape of its bound argument, using the same matcher chain as
 * java_io_LineNumberReader_readLine. apply binds args to m20458, and Evaluate then tries the
 * single-argument pattern, then the no-argument pattern, then a catch-all. Only the actions
 * differ: the single-argument form returns the value bound to z120507 without calling it, the
 * no-argument form calls m20498 with no arguments, and any other input yields Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	
	public class java_io_LineNumberReader_reset : ClosureAtom
	{


		public java_io_LineNumberReader_reset(Environment env) : base(env) {}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Environment matched = null;
			
			// Everything Evaluate reads comes from this environment, where m20458 holds the
			// matched argument list.
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);

			return Evaluate(matched, globals);

		}

		public Flowable Evaluate(Environment env, Globals globals)
		{

			Sexp input = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();

			Flowable result;

			Frame frame = PairFrame.nil;

		
			// Tried first, so a call with a two-part target never falls through to the no-argument
			// branch.
			if ((result = MatchSingleArgument(input, frame, env, globals)) != KStream.theEmptyStream)
			{

				env = env.adjoin((Frame) result.getHead());

				// The looked-up value is returned as it is, not applied.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);

			}


			if ((result = MatchNoArguments(input, frame, env, globals)) != KStream.theEmptyStream)
			{

				env = env.adjoin((Frame) result.getHead());

				// An empty Compound.nil list is passed because this form carries no arguments of
				// its own.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply(Compound.nil, null, globals);

			}
			
			
			if ((result = MatchAny(input, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{

				env = env.adjoin((Frame) result.getHead());
				
				// Reached for any input the first two patterns reject, since MatchAny returns its
				// frame unchanged.
				return Compound.nil;

			}
		
			return Globals.FALSE;

		}

		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			return cframe;
		
		}

		public Flowable MatchNoArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null) return MatchEmptyArguments(((Compound) exp).cdr, cframe, env, globals);


			return KStream.theEmptyStream;

		}

		public Flowable MatchEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// Succeeds only on an exactly empty tail and returns the caller's frame with nothing
			// added.
			if (exp == Compound.nil) return cframe;


			return KStream.theEmptyStream;

		}

		public Flowable MatchSingleArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null) return MatchSingleArgumentList(((Compound) exp).cdr, cframe, env, globals);


			return KStream.theEmptyStream;

		}

		public Flowable MatchSingleArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// Requires a one-element list; both nil and lists of two or more elements fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchTarget(exp.car, cframe, env, globals);


			return KStream.theEmptyStream;

		}

		public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null) return BindTargetParts(((Compound) exp).cdr, cframe, env, globals);


			return KStream.theEmptyStream;

		}

		public Flowable BindTargetParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// Exactly two parts are accepted. For (a b) the frame gains m20470 = a and then
			// z120471 = b, and each addBinding returns the extended frame that the next call
			// builds on.
			if (exp.Length() == 2)
			{

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, (Flowable) exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable) exp.car));
	

			return cframe;

			}


			return KStream.theEmptyStream;

		}
	
	}

}
