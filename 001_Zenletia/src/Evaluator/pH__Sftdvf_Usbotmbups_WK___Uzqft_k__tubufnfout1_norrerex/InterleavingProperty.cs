/*
 * Defines a matcher property that accepts a list whose head is one of seven keyword symbols. For
 * each way the head matches, it yields a frame binding TransformSymbols.Contents to the rest of
 * the list. smatch starts from PairFrame.nil and hands off to Evaluate, which screens the
 * expression with WfeHelper. EvaluateCompound tests the head through EvaluateInterleaved and
 * flatmaps each resulting frame into EvaluateList, which adds the binding. The head test is a
 * chain: MatchSeventhKeyword runs at once, and each later keyword is a GenericPromise whose label
 * re-enters call, which runs the next matcher and defers the one after it, down to label 0.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	/// <summary>
	/// The constructor registers the property in its environment under
	/// TransformSymbols.VjHeaderFooterCommentsStructure. The matching methods never write to
	/// instance fields, so all per-match data travels as arguments or in the object arrays given to
	/// promises and internal functions.
	/// </summary>
	public class InterleavingProperty : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Matches from PairFrame.nil rather than from any caller frame. Returns a stream with a
		/// frame for each alternative that succeeds, or the empty stream when exp is rejected.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
			{
				global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				output = Evaluate(exp, cframe, env, globals);
			}
			return output;
		}

		/// <summary>
		/// Stores e and g, tags the property with its symbol and binds that same symbol to this
		/// instance in e, so constructing it makes it reachable by name. e must not be null because
		/// defineVariable is called on it.
		/// </summary>
		public InterleavingProperty(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base()
		{
			this.env = e;
			this.globals = g;
			this.type = TransformSymbols.VjHeaderFooterCommentsStructure;
			this.env.defineVariable(TransformSymbols.VjHeaderFooterCommentsStructure, this);
		}

		/// <summary>
		/// Dispatches deferred work by label. Labels 0 to 5 come from GenericPromise objects whose
		/// state is {Sexp, Frame, Environment, Globals}, and the casts must follow that order.
		/// Label 6 comes from the GenericInternalFunction in EvaluateCompound; its state is
		/// {Compound, Environment, Globals} and the frame arrives as arg. Any other label returns
		/// null.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
			switch (label)
			{
				case 0: 
				{
					// Label 0 ends the chain of alternatives, so MatchFirstKeyword runs alone and
					// no further promise is made.
					output = MatchFirstKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				}
				case 1: 
				{
					// Labels 1 to 5 each run one matcher and interleave it with a promise for the
					// label one lower, passing on the same four state values so every alternative
					// sees the same head and frame. For example, label 5 tries DollarStaticBlock
					// and defers label 4, which tries DollarInstanceBlock.
					output = MatchSecondKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				}
				case 2: 
				{
					output = MatchThirdKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				}
				case 3: 
				{
					output = MatchFourthKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				}
				case 4: 
				{
					output = MatchFifthKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				}
				case 5: 
				{
					output = MatchSixthKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				}
				case 6: 
				{
					// The frame produced by a successful head match arrives as arg, and the list's
					// tail is bound in it; state[0] is the cdr stored by EvaluateCompound.
					output = EvaluateList((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
			}
			return output;
		}

		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a non-null result of wfeCheckExpression goes on, and that result, not the
			// original exp, is used; the cast requires it to be a Compound.
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateCompound((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
			// A null check result gives the empty stream, meaning zero matches.
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty list (Compound.nil) has no head to test, so it yields no matches.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each frame from the head test reaches call with label 6 and the tail. Example:
				// for (DollarFieldsDecl a b), the head passes the DollarFieldsDecl matcher, which
				// returns cframe, and label 6 then binds Contents from the tail (a b).
				return EvaluateInterleaved(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the tail into the frame supplied by the head match; exp is passed as both of
		/// AddSegmentBinding's compound arguments.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds TransformSymbols.Contents to a SegmentAtom built from exp and Compound.nil,
			// and returns the frame from addBinding as the result, since a Frame is itself a
			// Flowable. An empty tail is not rejected and still gets a binding.
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.Contents, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Tries the head against seven keywords in this order: DollarMethodDecl now, then, through
		/// promise labels 5 down to 0, DollarStaticBlock, DollarInstanceBlock, DollarComList,
		/// DollarFieldsDecl, DollarClassDecl and DollarInterfaceDecl. Their results are interleaved
		/// into one stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cframeors is the frame stored for the deferred alternatives; it is the same frame
			// the first matcher receives.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeors = cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Exp = null;
			Exp = MatchSeventhKeyword(exp, cframe, env, globals);
			return Exp.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, cframeors, env, globals}));
		}

		/// <summary>
		/// Accepts exp when it equals DollarInterfaceDecl, or when it is a typed expression whose
		/// inner expression equals that symbol. On success it returns cframe unchanged as the
		/// result; otherwise it returns the empty stream. It binds nothing, so a match only decides
		/// whether this alternative contributes a frame. It is reached through label 0.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(TransformSymbols.DollarInterfaceDecl))
			{
				// The typed check comes first, so getExpression is only called on expressions that
				// report being typed.
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(TransformSymbols.DollarInterfaceDecl))
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return cframe;
		}

		/// <summary>
		/// Same test for DollarClassDecl, reached through label 1.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(TransformSymbols.DollarClassDecl))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(TransformSymbols.DollarClassDecl))
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return cframe;
		}

		/// <summary>
		/// Same test for DollarFieldsDecl, reached through label 2.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(TransformSymbols.DollarFieldsDecl))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(TransformSymbols.DollarFieldsDecl))
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return cframe;
		}

		/// <summary>
		/// Same test for DollarComList, reached through label 3.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(TransformSymbols.DollarComList))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(TransformSymbols.DollarComList))
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return cframe;
		}

		/// <summary>
		/// Same test for DollarInstanceBlock, reached through label 4.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(TransformSymbols.DollarInstanceBlock))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(TransformSymbols.DollarInstanceBlock))
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return cframe;
		}

		/// <summary>
		/// Same test for DollarStaticBlock, reached through label 5.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(TransformSymbols.DollarStaticBlock))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(TransformSymbols.DollarStaticBlock))
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return cframe;
		}

		/// <summary>
		/// Same test for DollarMethodDecl. EvaluateInterleaved calls it directly, so it is the
		/// first alternative and the only one not deferred through a promise.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(TransformSymbols.DollarMethodDecl))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(TransformSymbols.DollarMethodDecl))
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return cframe;
		}
	}
}
