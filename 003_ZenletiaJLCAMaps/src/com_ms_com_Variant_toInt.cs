/*
 * Expands the head of the value bound to xxxx.m18968 by trying three patterns in order. The first
 * is a call with functor xxxx.m19016 holding one xxxx.m19006 expression of exactly two parts. It
 * is rewritten around xxxx.m19232 and the first part. A call with functor xxxx.z119033 and no
 * arguments becomes a call of xxxx.m19034. Anything else becomes Compound.nil. Matchers signal
 * failure with KStream.theEmptyStream and success with a Frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{


	public class com_ms_com_Variant_toInt
		: ClosureAtom
	{
		/// <summary>
		/// MUtils.mmpat binds the arguments to xxxx.m18968 in a new environment, and Expand reads
		/// the expression from it.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment temp_environment1 = null;
			temp_environment1 = MUtils.mmpat(xxxx.m18968, args, env);
			return Expand(temp_environment1, globals);
		}// closure method                       

		// macro method         
		public Flowable Expand(Environment env, Globals globals)
		{
			Sexp __0 = env.lookupVariable(xxxx.m18968).getHead();
			Flowable temp_flow1 = null;
			Frame init_frame1 = PairFrame.nil;
			// The catch-all MatchAny must stay last, because it never fails and would shadow the
			// conversion and nullary rewrites.
			if ((temp_flow1 = MatchConversionCall(__0, init_frame1, env, globals)) != KStream.theEmptyStream)
			{
				// The frame's bindings become reachable through env.
				env = env.adjoin((Frame)temp_flow1.getHead());
				// Combines the zero-argument call of xxxx.m19232 and the call of xxxx.z119071 on
				// the first variant part, via cross with Compound.consFunc. The result is applied
				// with xxxx.z119069. The second part, bound to xxxx.z119003, is not read here.
				return env.lookupVariable(xxxx.z119069).apply(env.lookupVariable(xxxx.m19232).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z119071).apply(env.lookupVariable(xxxx.m19002).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}// if conditional
			else
				if ((temp_flow1 = MatchNullaryCall(__0, init_frame1, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)temp_flow1.getHead());
					// Only a bare call with empty arguments reaches this rewrite.
					return env.lookupVariable(xxxx.m19034).apply(Compound.nil, null, globals);
				}// if conditional
				else
					if ((temp_flow1 = MatchAny(__0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame)temp_flow1.getHead());
						return Compound.nil;
					}// if conditional
					else
						return Globals.FALSE;
		}                     // macro method

		// matching function
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		// matching function
		public Flowable MatchNullaryCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The expression is checked for functor xxxx.z119033. A non-null result is cast to
			// Compound so its cdr gives the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z119033)) != null)
				return MatchEmptyArguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		// matching function
		public Flowable MatchEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else return KStream.theEmptyStream;
		}

		// matching function
		public Flowable MatchConversionCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m19016)) != null)
				return MatchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		// matching function
		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument: (f x) matches, while an empty list or a longer one fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchVariantExpression(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		// matching function
		public Flowable MatchVariantExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m19006)) != null)
				return BindVariantParts(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		// matching function
		public Flowable BindVariantParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two parts are required. Here (m19006 a b) binds a to xxxx.m19002 and b to
			// xxxx.z119003.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m19002, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z119003, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public com_ms_com_Variant_toInt(Environment env) : base(env)
		{
		}
	} // class com_ms_com_Variant_toInt

} // namespace Zenletia.JLCA.Maps
