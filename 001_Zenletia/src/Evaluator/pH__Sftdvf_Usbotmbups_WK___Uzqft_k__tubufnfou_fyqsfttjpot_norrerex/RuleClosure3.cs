/*
 * Implements the three closures a two-operand node installs, chosen by the id given at
 * construction. Id 0 yields the node's type through TypeSymbol, using ifmethod labels to compute
 * it with CalcType and store it, or to read the stored value. Id 1 computes the type by running
 * GetExpType against LeftSide. Id 2 rewrites the node: it records both operand types, builds an
 * assignment of LeftSide to LeftSide modulo RightSide, and lets TryToContractOp reshape it. If the
 * result is a PercentModuloAssign form, its right operand is wrapped in GeneratedCastCs built from
 * the two types.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex {
	public class RuleClosure3: ClosureAtom {
		/// <summary>
		/// Labels come from the ifinternalfunction built in FlatMapAssignments; 2142 stores the
		/// CalcType result in TypeSymbol so later reads reuse it, and any other label returns
		/// default.
		/// </summary>
		public override Flowable ifmethod(int label,Environment env,Globals globals) {
			Flowable ret = default(Flowable);
			switch(label) {
				case 2141: {
					ret = env.lookupVariable(TranslatorSymbols.TypeSymbol);
					break;
				}
				case 2142: {
					ret = env.setVariable(TranslatorSymbols.TypeSymbol,env.lookupVariable(TranslatorSymbols.CalcType).apply(((Compound)Compound.nil),(null),globals));
					break;
				}
			}
			return ret;
		}
		/// <summary>
		/// Takes exactly one argument, bound to Tl; nil or a longer list gives the empty stream,
		/// which apply treats as a shape mismatch.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp,Environment env,Globals globals) {
			Frame frame = (PairFrame.nil);
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(TranslatorSymbols.Tl,(Flowable)exp.car));
				return frame;
			}
 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Each value is forced and stored before the next step, because EvaluateHead reads
		/// ResultSymbol, LeftType and RightType from this environment; for operands x and y,
		/// ResultSymbol is TryToContractOp of SelfSymbol and the assignment of x to x modulo y.
		/// </summary>
		public Flowable InitializeBindings(Environment env,Globals globals) {
			((Sexp)env.defineVariable(TranslatorSymbols.LeftType,env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc,(Compound.nil)),(null),globals))).forceAllSolutions();
			((Sexp)env.defineVariable(TranslatorSymbols.RightType,env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.RightSide).cross(Compound.consFunc,(Compound.nil)),(null),globals))).forceAllSolutions();
			((Sexp)env.defineVariable(TranslatorSymbols.ResultSymbol,env.lookupVariable(TranslatorSymbols.TryToContractOp).apply(env.lookupVariable(TranslatorSymbols.SelfSymbol).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.AssignOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.ModuloOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.RightSide).cross(Compound.consFunc,(Compound.nil))),(null),globals).cross(Compound.consFunc,(Compound.nil))),(null),globals).cross(Compound.consFunc,(Compound.nil))),(null),globals))).forceAllSolutions();
			return EvaluateHead(env,globals);
		}
		/// <summary>
		/// A head of form PercentModuloAssign over p and q becomes PercentModuloAssign of p and
		/// GeneratedCastCs of ArrowOperator(LeftType), ArrowOperator(RightType) and q; otherwise
		/// the contracted ResultSymbol is returned, or Globals.FALSE if ReturnFrame's frame is the
		/// empty stream.
		/// </summary>
		public Flowable EvaluateHead(Environment env,Globals globals) {
			Sexp term11 = env.lookupVariable(TranslatorSymbols.ResultSymbol).getHead();
			Flowable ret = default(Flowable);
			Frame frame = (PairFrame.nil);
			if ((ret = MatchFunctor(term11,frame,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame)ret.getHead()));
				return env.lookupVariable(TranslatorSymbols.PercentModuloAssign).apply(env.lookupVariable(TranslatorSymbols.LeftSideR).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.GeneratedCastCs).apply(env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.LeftType).cross(Compound.consFunc,Compound.nil),(null),globals).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.RightType).cross(Compound.consFunc,Compound.nil),(null),globals).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.RightSideR).cross(Compound.consFunc,Compound.nil))),(null),globals).cross(Compound.consFunc,Compound.nil)),(null),globals);
			}
 else {
				if ((ret = ReturnFrame(term11,(PairFrame.nil),env,globals)) != KStream.theEmptyStream) {
					env = env.adjoin(((Frame)ret.getHead()));
					return env.lookupVariable(TranslatorSymbols.ResultSymbol);
				}
 else
					return Globals.FALSE;
			}
		}
		/// <summary>
		/// Ignores expr, so the fallback in EvaluateHead depends only on the frame passed in.
		/// </summary>
		public Flowable ReturnFrame(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return (cframe);
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp is headed by PercentModuloAssign; its
		/// argument list then goes to BindTwoArguments.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,TranslatorSymbols.PercentModuloAssign)) !=null)
				return BindTwoArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, bound to LeftSideR and RightSideR.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.LeftSideR,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.RightSideR,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
 else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds a no-argument GetExpType call and applies it through MUtils.theexecuting with
		/// LeftSide, so the type comes from that call on the left operand.
		/// </summary>
		public Flowable ExecuteTheGoal(Environment env,Globals globals) {
			return MUtils.theexecuting(new Compound(TranslatorSymbols.GetExpType,((Compound)Compound.nil)),env.lookupVariable(TranslatorSymbols.LeftSide)).apply(((Compound)Compound.nil),(null),globals);
		}
		/// <summary>
		/// NullPredicate tests TypeSymbol, which starts as nil; the result is flatmapped through
		/// labels 2142 (compute and store) and 2141 (read).
		/// </summary>
		public Flowable FlatMapAssignments(Environment env,Globals globals) {
			return env.lookupVariable(TranslatorSymbols.NullPredicate).apply(env.lookupVariable(TranslatorSymbols.TypeSymbol).cross(Compound.consFunc,(Compound.nil)),(null),globals).flatmap(new ifinternalfunction(2142,2141,this,env,globals));
		}
		/// <summary>
		/// 0 is GetExpType, 1 is CalcType and 2 is Trans, matching the ids in
		/// RelationConstructor3.execbody.
		/// </summary>
		private int closureid = 0;
		public RuleClosure3(int cid,Environment env,Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Ids 0 and 1 accept only an empty argument list.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable ret = default(Flowable);
			Flowable frame = default(Flowable);
			switch(closureid) {
				case 2: {
					frame = BindSingleArgument(args,env,globals);
					if (frame != KStream.theEmptyStream)
						ret = InitializeBindings(env.adjoin(((Frame)frame.getHead())),globals);
					break;
				}
				case 1: {
					if (args == Compound.nil) {
						frame = (PairFrame.nil);
						ret = ExecuteTheGoal(env.adjoin(((Frame)frame.getHead())),globals);
					}
 else
						frame = KStream.theEmptyStream;
					break;
				}
				case 0: {
					if (args == Compound.nil) {
						frame = (PairFrame.nil);
						ret = FlatMapAssignments(env.adjoin(((Frame)frame.getHead())),globals);
					}
 else
						frame = KStream.theEmptyStream;
					break;
				}
			}
			// On a shape mismatch, CallXOperator gives the empty stream, any other symbol is
			// returned as is, and anything else throws with the expression text, or "Out of the
			// language" for null.
			if (frame == KStream.theEmptyStream)
				if (exp == TranslatorSymbols.CallXOperator)
					ret = KStream.theEmptyStream;
 else if (exp is SymbolAtom)
					ret = exp;
 else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return ret;
		}
	}
}
