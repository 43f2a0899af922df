/*
 * Matches a call against alternative shapes and, on a match, builds an argument list from
 * constants and applies bound functions to it. apply binds the arguments to z166705.
 * EffectsSpecAction then tries EffectsMatch and SensitivityAction, both of which accept without
 * binding anything. A match of EffectsMatch leads to ValueAction. ValueAction matches the
 * expression bound to z166719 as a list whose head is one of two keywords and whose tail is
 * captured as a segment, with DefaultValueAction as the fallback; the two outcomes differ only in
 * one constant passed on. Lazy alternatives and continuations come back into this class through
 * call, with labels 0 and 1.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure over a captured environment that apply extends for each call.
	/// </summary>
	public class com_ms_dxmedia_NumberBvr : ClosureAtom
	{
		public com_ms_dxmedia_NumberBvr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		/// <summary>
		/// apply. 
		/// </summary>
		/// <param name="args">arguments</param>
		/// <param name="exp">s-expression</param>
		/// <param name="globals">global environment</param>
		/// <returns>a flowable result</returns>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			// The argument list is bound to z166705 over the captured environment before any
			// matching.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.z166705, args, this.env);
			return 
				  EffectsSpecAction(env, globals);
		}

		/// <summary>
		/// effects-spec-action,
		/// </summary>
		/// <param name="env">environment</param>
		/// <param name="globals">global environment</param>
		/// <returns>a flowable result</returns>

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EffectsSpecAction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element of the bound argument list is matched here.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Symbols.z166705).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flst = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;

			// EffectsMatch returns the frame it is given, so this branch is taken whenever
			// PairFrame.nil is not the empty stream. SensitivityAction and FALSE are reached only
			// otherwise. ValueAction reads its own expression from z166719 rather than using expr.
			if ((flst = EffectsMatch(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flst.getHead());
				return 
				  ValueAction(env, globals);
			}
			else
			{
				if ((flst = SensitivityAction(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flst.getHead());
					return Compound.nil;

				}
				else return Globals.FALSE;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EffectsMatch(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts without inspecting expr and adds no bindings.
			return cframe;
		}

		/// <summary>
		/// sensitivity-action
		/// </summary>
		/// <param name="expr">expression</param>
		/// <param name="cframe">cumulative frame</param>
		/// <param name="env">environment</param>
		/// <param name="globals">global environment</param>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SensitivityAction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes cframe through unchanged, like EffectsMatch.
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValueAction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The expression matched here comes from z166719 in the environment, not from the
			// call's argument.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Symbols.z166719).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flst = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;

			// On a match, the frame (with m66728 bound to the tail) is adjoined. m66732 is then
			// applied to the one-element list (z166733), its result is consed onto the list
			// (z169837), and z166731 is applied to that two-element list.
			if ((flst = NumberValue(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flst.getHead());
				return 
				  env.lookupVariable(Symbols.z166731).apply(
				  env.lookupVariable(Symbols.m66732).apply(((Sexp)Constants.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Constants.z169837).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else
			{
				// Fallback for anything NumberValue rejects. DefaultValueAction passes the frame
				// through, and the call is the same as in the matched branch except that it uses
				// z169839 where that branch uses z169837.
				if ((flst = DefaultValueAction(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flst.getHead());
					return 
				  env.lookupVariable(Symbols.z166731).apply(
				  env.lookupVariable(Symbols.m66732).apply(((Sexp)Constants.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Constants.z169839).cross(Compound.consFunc, Compound.nil)), null, globals);
				}
				else return Globals.FALSE;
			}
		}

		/// <summary>
		/// Accepts any expression unchanged, which makes it the catch-all for ValueAction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefaultValueAction(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NumberValue(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeCheckExpression returns null when exp is not accepted. Otherwise its result is
			// treated as a Compound list whose elements are matched from the head.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return NumberValueArguments(
								   (Compound)exp,
								   cframe,
								   env,
								   globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NumberValueArguments(  
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list fails. Otherwise the head is matched against the keywords, and each
			// resulting frame is passed, with the tail, to the label-1 continuation.
			if (exp != Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flst = NumberValueHead(
										   exp.car,
										   cframe,
										   env,
										   globals); 
				// The state order (tail, env, globals) matches the unpacking in call case 1, where
				// the frame arrives as arg.
				return flst.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}



		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NumberDyRest(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The whole remaining tail is taken as the segment, so exp is passed as both the
			// remaining list and its start.
			return NumberDy(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// numberdy
		/// </summary>
		/// <param name="exp">remaining arguments</param>
		/// <param name="iseg">segment start</param>
		/// <param name="cframe">cumulative frame</param>
		/// <param name="env">environment</param>
		/// <param name="globals">global environment</param>
		/// <returns>the frame with the segment binding</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NumberDy( 
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds m66728 to a segment that covers exp up to Compound.nil. For a list (k a b) the
			// binding spans (a b), and for (k) the segment is empty; this step never fails.
			return cframe = cframe.addBinding(new Binding(
									  Symbols.m66728, 
									  new SegmentAtom(exp, Compound.nil)));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NumberValueHead(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// iframe keeps the incoming frame, so the deferred second-keyword match starts from
			// the same bindings as the first.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flst = null;

			flst = MatchFirstKeyword(exp, cframe, env, globals);
			// The head matches if it equals either keyword, either bare or as a typed expression.
			// interleave merges the immediate first-keyword result with the lazily evaluated
			// GenericPromise, which call runs as label 0 with the saved exp, frame, env and
			// globals.
			return flst.interleave(new GenericPromise(this, 0, new object[] { exp, iframe, env, globals }));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For a typed expression, the inner expression is compared to m66722 instead of the
			// wrapper itself.
			if (exp.equalp(Symbols.m66722)
				|| (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.m66722)))
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same test as MatchSecondKeyword but for z166721; on success it returns the frame
			// unchanged and adds no binding.
			if (exp.equalp(Symbols.z166721)
				|| (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.z166721)))
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		///  call  
		/// </summary>
		/// <param name="label">label or entry point id</param>
		/// <param name="state">state</param>
		/// <param name="arg">argument</param>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flst = null;

			// Label 0 resumes the deferred keyword match and ignores arg. Label 1 continues after
			// the head match, with arg as the frame. Any other label returns null.
			switch (label)
			{
				case 0: flst = MatchSecondKeyword(
									(Sexp)state[0],
									(Frame)state[1],
									(Environment)state[2],
									(Globals)state[3]
										); break;
				case 1: flst = NumberDyRest(
									(Compound)state[0],
									(Frame)arg,
									(Environment)state[1],
									(Globals)state[2]
										); break;
			}
			return flst;
		}
	}
}
