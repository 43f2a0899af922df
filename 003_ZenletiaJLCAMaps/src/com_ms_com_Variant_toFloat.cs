/*
 * Rewrites one expression, the head of the value bound to xxxx.m18968. It tries three patterns in
 * order and returns the first rewrite that applies. The first pattern is a call with functor
 * xxxx.m19016 whose single argument is an xxxx.m19006 expression of exactly two parts. The second
 * is a call with functor xxxx.z119033 and no arguments. Anything else yields Compound.nil. Each
 * Match method returns KStream.theEmptyStream on failure or a Frame of bindings on success.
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


	public class com_ms_com_Variant_toFloat
		: ClosureAtom
	{
		/// <summary>
		/// Binds the incoming arguments against xxxx.m18968 with MUtils.mmpat, then expands within
		/// the resulting environment.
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
			// Patterns go from most specific to the catch-all. MatchAny accepts anything, so
			// moving it earlier would hide both rewrites.
			if ((temp_flow1 = MatchConversionCall(__0, init_frame1, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the match frame makes xxxx.m19002 visible to lookupVariable.
				env = env.adjoin((Frame)temp_flow1.getHead());
				// Calls xxxx.z119257 with no arguments and xxxx.z119071 on a one-element list
				// holding the first variant part. It joins both results with cross and
				// Compound.consFunc, then applies xxxx.z119069. For (m19016 (m19006 a b)), only a
				// is read.
				return env.lookupVariable(xxxx.z119069).apply(env.lookupVariable(xxxx.z119257).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z119071).apply(env.lookupVariable(xxxx.m19002).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}// if conditional
			else
				if ((temp_flow1 = MatchNullaryCall(__0, init_frame1, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)temp_flow1.getHead());
					// The frame here has no bindings, since the empty-argument match returns
					// PairFrame.nil unchanged.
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
			// A null result means exp lacks functor xxxx.z119033. Otherwise its cdr is the
			// argument list.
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
			// Requires exactly one argument, a non-nil list with nil cdr: (f x) passes, (f) and (f
			// x y) fail.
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
			// The first part binds to xxxx.m19002 and the second to xxxx.z119003. Each addBinding
			// result replaces cframe.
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
		public com_ms_com_Variant_toFloat(Environment env) : base(env)
		{
		}
	} // class com_ms_com_Variant_toFloat

} // namespace Zenletia.JLCA.Maps
