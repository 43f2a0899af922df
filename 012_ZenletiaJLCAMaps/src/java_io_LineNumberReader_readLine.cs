/*
 * Dispatches a closure call on the shape of its argument. apply binds the incoming argument list
 * to the symbol m20458, and Evaluate reads the head of that binding and tries three patterns in a
 * fixed order. The single-argument form is functor z120477 wrapping one m20474 term with exactly
 * two parts; it binds those parts as m20470 and z120471 and passes control to
 * ApplySingleArgumentRule. The no-argument form is functor z120497 with an empty list, and it
 * builds a fixed call from functions in the environment. Any other input gives Compound.nil. Each
 * Match method returns either a Frame or KStream.theEmptyStream, and every branch tests for that
 * sentinel.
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
	
	public class java_io_LineNumberReader_readLine : ClosureAtom
	{


		public java_io_LineNumberReader_readLine(Environment env) : base(env) {}

		/// <summary>
		/// Evaluate never sees args directly; it reads them through the environment produced by
		/// matching the whole list to m20458.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Environment matched = null;
			
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);

			return Evaluate(matched, globals);

		}

		public Flowable Evaluate(Environment env, Globals globals)
		{

			// Only the head of the value bound to m20458 is examined.
			Sexp input = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();

			Flowable result;

			Frame frame = PairFrame.nil;

		
			// This pattern is tried first, and a match returns at once, so the later branches run
			// only when this shape fails.
			if ((result = MatchSingleArgument(input, frame, env, globals)) != KStream.theEmptyStream)
			{

				// Adjoining the matched frame makes m20470 and z120471 visible to the lookups in
				// ApplySingleArgumentRule.
				env = env.adjoin((Frame) result.getHead());

				return ApplySingleArgumentRule(env, globals);

			}


			if ((result = MatchNoArguments(input, frame, env, globals)) != KStream.theEmptyStream)
			{

				env = env.adjoin((Frame) result.getHead());

				// Calls the function bound to z120789 with a five-element list: Globals.FALSE;
				// m20790 applied to the zero-argument results of z120791 and m20792; the constant
				// z120857; the zero-argument result of z120793; and m20462 applied to the constant
				// z193.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120789).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20790).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120791).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20792).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z120857).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120793).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z193).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);

			}
			
			
			// MatchAny hands back the frame it receives, so the catch-all takes whatever reaches
			// it and yields Compound.nil.
			if ((result = MatchAny(input, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{

				env = env.adjoin((Frame) result.getHead());
				
				return Compound.nil;

			}
		
			return Globals.FALSE;

		}

		/// <summary>
		/// Performs no test and returns the caller's frame unchanged.
		/// </summary>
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

			// Only an exactly empty argument tail matches, so a z120497 term that carries any
			// argument fails here.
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

			// Exactly one element is required, so an empty list or a list of two or more elements
			// fails before the target is inspected.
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

			// The target must carry exactly two parts. For (a b), m20470 is bound to a and z120471
			// to b, while one or three parts return the empty stream.
			if (exp.Length() == 2)
			{

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, (Flowable) exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable) exp.car));
	

			return cframe;

			}


			return KStream.theEmptyStream;

		}

		public Flowable ApplySingleArgumentRule(Environment env, Globals globals)
		{

			// Runs only for its effect. m20480 is applied to a list of the value of m24316
			// followed by the constants m150, z124317 and m24318, and that result becomes the sole
			// argument to z120479. forceAllSolutions then drives the stream to completion before
			// the return value is built, and its result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120479).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20480).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m24316).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m150).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z124317).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m24318).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();


			// Returns m20526 applied to two arguments. The first is m20490 called on m20488's
			// result for the matched m20470 value together with the constant z120857; the second
			// is the zero-argument result of m20528.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z120857).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		}


	
	}

}
