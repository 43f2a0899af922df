/*
 * Registers two block rules and one error-statement rule with the Kablok runtime's
 * type-constructor mechanism. PatternTypeConstructor2 and SegmentTypeConstructor both register
 * under VjBlock with functor DollarBlock. The first matches one narrow two-part shape and binds
 * MethodRef and Param; the second accepts any argument list as Elements. SegmentTypeConstructor's
 * Trans closure, AppendRuleClosure id 0, sends InitNewBlock to StatementsControl, maps
 * AppendRuleClosure id 1 over Elements, feeds the results to PercentSeq and then sends CloseBlock.
 * SegmentPatternConstructor registers under VjErrorStatement and installs ListRuleClosure
 * instances as PreProcess and Trans. Every matcher returns a Frame on success or
 * KStream.theEmptyStream on failure, and each closure adjoins that frame to its environment before
 * running its body.
 */
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	/// <summary>
	/// Matches a block whose first element is a DollarLineComment form holding only
	/// SetPropertyBlockAtom and whose single remaining element is a DollarCall form with exactly
	/// two arguments.
	/// </summary>
	public class PatternTypeConstructor2:TypeConstructor
	{
		/// <summary>
		/// VjBlock is declared before the instance is built, and the constructor also binds VjBlock
		/// to the instance, so both functor and VjBlock name the same constructor.
		/// </summary>
		public static Flowable CreatePatternConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjBlock);
			return (env.defineVariable(functor, new PatternTypeConstructor2(env, globals)));
		}



		public override void execbody(Environment env, Globals globals)
		{
			// RuleClosure2 id 0 goes under GetParamType, and Trans is defined twice, first with id
			// 2 and then with id 3, in that order.
			env.defineVariable(TransformSymbols.GetParamType, new RuleClosure2(0, env, globals));
			env.defineVariable(TransformSymbols.Trans, new RuleClosure2(2, env, globals));
			env.defineVariable(TransformSymbols.Trans, new RuleClosure2(3, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp)
			{
				// The head is matched first against an empty frame. flatmap then passes each
				// resulting frame to call with label 0, whose state array carries exp.cdr, env and
				// globals, so the tail is only examined once the head has succeeded.
				return (MatchFunctorHead(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element must remain after the head; an empty tail or a longer tail
			// fails.
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp) && (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr)))
			{
				return MatchFunctorArgument(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp is not headed by DollarCall;
			// otherwise its result is cast to Compound and its argument list is used.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarCall)) != null)
			{
				return BindPatternPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPatternPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments: the first is bound to MethodRef, the second to
			// Param. For example, args (m p) give the frame {MethodRef=m, Param=p}, while (m) or
			// (m p q) fail.
			if (exp.Length() == 2)
			{
				cframe = (cframe.addBinding(new Binding(TransformSymbols.MethodRef, ((Flowable)(((Compound)exp).car)))));
				exp = ((Compound)exp).cdr;
				cframe = (cframe.addBinding(new Binding(TransformSymbols.Param, ((Flowable)(((Compound)exp).car)))));
				exp = ((Compound)exp).cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarLineComment)) != null)
			{
				return MatchAppendSymbol(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAppendSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The head form must have exactly one argument, and that argument must be equalp to
			// SetPropertyBlockAtom. On success the frame comes back unchanged, because the head
			// binds nothing.
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp) && (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr)) && exp.car.equalp(MigrationAtoms.SetPropertyBlockAtom))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Callback reached through GenericInternalFunction. Label 0 is the only label match
		/// creates, and arg is the frame produced by the head match.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable output_reserved = null;
			switch (label)
			{
				case 0:  {
					output_reserved = MatchSingleArgument(((Compound)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
				}  break;
			}
			return output_reserved;
		}
		/// <summary>
		/// Passes DollarBlock to the base constructor and binds VjBlock to the new instance as a
		/// side effect of construction.
		/// </summary>
		public PatternTypeConstructor2(Environment e, Globals g):base(TransformSymbols.DollarBlock)
		{
			this.env = e;
			this.globals = g;
			this.type = TransformSymbols.VjBlock;
			e.defineVariable(TransformSymbols.VjBlock, this);
		}
	}
	/// <summary>
	/// Closure id 0 serves as SegmentTypeConstructor's Trans. Id 1 is the per-element mapper
	/// created inside RunAppendRule, so it runs in the environment that already holds Elements.
	/// </summary>
	public class AppendRuleClosure:ClosureAtom
	{
		/// <summary>
		/// Branch bodies for the ifinternalfunction steps in RunAppendRule, paired as 2493/2494 and
		/// 2495/2496 before the block and as 2497/2498 and 2499/2500 after it. Label 2496 calls
		/// StAddLocalScope and 2500 calls StCloseLocalScope; the other labels return plain truth
		/// values.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable output_reserved = null;
			switch (label)
			{
				case 2499:  {
					output_reserved = Globals.TRUE;
				}  break;
				case 2500:  {
					output_reserved = env.lookupVariable(TransformSymbols.StCloseLocalScope).apply(Compound.nil, null, globals);
				}  break;
				case 2497:  {
					output_reserved = Globals.TRUE;
				}  break;
				case 2498:  {
					output_reserved = Globals.FALSE;
				}  break;
				case 2495:  {
					output_reserved = Globals.TRUE;
				}  break;
				case 2496:  {
					output_reserved = env.lookupVariable(TransformSymbols.StAddLocalScope).apply(Compound.nil, null, globals);
				}  break;
				case 2493:  {
					output_reserved = Globals.TRUE;
				}  break;
				case 2494:  {
					output_reserved = Globals.FALSE;
				}  break;
			}
			return output_reserved;
		}
		public Flowable BuildSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Succeeds only for exactly one argument, which is bound to Tl.
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp) && (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr)))
			{
				cframe = (cframe.addBinding(new Binding(TransformSymbols.Tl, ((Flowable)(((Compound)exp).car)))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable RunAppendRule(Environment env, Globals globals)
		{
			 // Runs EmptySegmentQuery on InnerClassStack, and the chained branches may call
			 // StAddLocalScope. forceAllSolutions drives the lazy stream, so any scope change
			 // happens now, before InitNewBlock.
			 env.lookupVariable(TransformSymbols.EmptySegmentQuery).apply((env.lookupVariable(TransformSymbols.InnerClassStack).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2494, 2493, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2496, 2495, this, env, globals)).forceAllSolutions();
			// InitNewBlock goes to StatementsControl before any element is mapped, so the
			// per-element processing runs inside the new block.
			MUtils.theexecuting(new Compound(TransformSymbols.InitNewBlock, Compound.nil), env.lookupVariable(TransformSymbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(TransformSymbols.Result, env.lookupVariable(TransformSymbols.PercentSeq).apply(env.lookupVariable(TransformSymbols.MapSegment).apply(((Sexp)(new AppendRuleClosure((1), env, globals))).cross(Compound.consFunc, (env.lookupVariable(TransformSymbols.Elements)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil)
, null, globals))).forceAllSolutions();
			// The statement above maps AppendRuleClosure id 1 over Elements through MapSegment,
			// splices the resulting list into PercentSeq's arguments and stores the value as
			// Result. CloseBlock is sent only after that, and Result is read back at the end of
			// the method.
			MUtils.theexecuting(new Compound(TransformSymbols.CloseBlock, Compound.nil), env.lookupVariable(TransformSymbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
			 // Repeats the same emptiness query after the block. Labels 2497–2500 decide whether
			 // StCloseLocalScope is called, mirroring the opening step.
			 env.lookupVariable(TransformSymbols.EmptySegmentQuery).apply(env.lookupVariable(TransformSymbols.InnerClassStack).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2498, 2497, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2500, 2499, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(TransformSymbols.Result);
		}
		public Flowable BuildPairBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Succeeds only for exactly one argument, which is bound to Stat for
			// ExtendAppendResult.
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp) && (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr)))
			{
				cframe = (cframe.addBinding(new Binding(TransformSymbols.Stat, ((Flowable)(((Compound)exp).car)))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExtendAppendResult(Environment env, Globals globals)
		{
			// Passes the bound Stat as a one-element argument list to ProcessStatementFromBlock
			// and returns that call's result unchanged.
			return env.lookupVariable(TransformSymbols.ProcessStatementFromBlock).apply((env.lookupVariable(TransformSymbols.Stat)).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		private System.Int32 closureid = 0;
		public AppendRuleClosure(System.Int32 cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid: each case first matches args into a frame and runs its body
		/// only if the match succeeded.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable output_reserved = null;
			Flowable input_reserved = null;
			switch (closureid)
			{
				case 1:  {
					input_reserved = BuildPairBinding(args, env, globals);
					if (input_reserved != KStream.theEmptyStream)
					{
						output_reserved = ExtendAppendResult(env.adjoin(((Frame)(object)input_reserved.getHead())), globals);
					}
				}  break;
				case 0:  {
					input_reserved = BuildSingleBinding(args, env, globals);
					if (input_reserved != KStream.theEmptyStream)
					{
						output_reserved = RunAppendRule(env.adjoin(((Frame)(object)input_reserved.getHead())), globals);
					}
				}  break;
			}
			// Fallback used when argument matching failed. If exp is CallXOperator the result is
			// an empty stream; any other symbol is returned as is; anything else throws
			// UnknownErrorException carrying exp's text, or "Out of the language" when exp is
			// null.
			if (input_reserved == KStream.theEmptyStream)
			{
				if (exp == TransformSymbols.CallXOperator)
				{
					output_reserved = KStream.theEmptyStream;
				}
				else
					if (exp is SymbolAtom )
				{
					output_reserved = exp;
				}
				else 
				{
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
				}
			}
			return output_reserved;
		}
	}
	/// <summary>
	/// Accepts any DollarBlock argument list and exposes it as the Elements segment for
	/// AppendRuleClosure id 0.
	/// </summary>
	public class SegmentTypeConstructor:TypeConstructor
	{
		public static Flowable CreateSegmentConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjBlock);
			return (env.defineVariable(functor, new SegmentTypeConstructor(env, globals)));
		}



		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(TransformSymbols.Trans, new AppendRuleClosure(0, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// This match never fails: it does not test the arguments and always returns a frame.
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Wraps the whole argument list in a SegmentAtom ending at nil. For example, arguments
			// (a b c) give the binding Elements = segment a b c.
			return (cframe = (cframe.addBinding(new Binding(TransformSymbols.Elements, ((Flowable)(new SegmentAtom(exp, Compound.nil)))))));
		}
		public SegmentTypeConstructor(Environment e, Globals g):base(TransformSymbols.DollarBlock)
		{
			this.env = e;
			this.globals = g;
			this.type = TransformSymbols.VjBlock;
			e.defineVariable(TransformSymbols.VjBlock, this);
		}
	}
	/// <summary>
	/// Closure id 0 is installed as PreProcess and id 1 as Trans by SegmentPatternConstructor.
	/// </summary>
	public class ListRuleClosure:ClosureAtom
	{
		public Flowable MatchEmptyArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Succeeds only when there is exactly one argument. It binds nothing, and the argument
			// itself is not used by ExpandListRule.
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp) && (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandListRule(Environment env, Globals globals)
		{
			// Calls PercentTempBlock with two arguments: PrintWarning applied to
			// LogmWrongStatementNotConverted1156, and PercentError applied to the ErrorLines
			// segment spliced in as its argument list.
			return env.lookupVariable(TransformSymbols.PercentTempBlock).apply((env.lookupVariable(TransformSymbols.PrintWarning).apply((env.lookupVariable(TransformSymbols.LogmWrongStatementNotConverted1156)).cross(Compound.consFunc, Compound.nil), null, globals)).cross(Compound.consFunc, (env.lookupVariable(TransformSymbols.PercentError).apply((env.lookupVariable(TransformSymbols.ErrorLines)).cross(Compound.appendFunc, Compound.nil), null, globals)).cross(Compound.consFunc, Compound.nil))
, null, globals);
		}
		public Flowable ReturnNilList(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		private System.Int32 closureid = 0;
		public ListRuleClosure(System.Int32 cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable output_reserved = null;
			Flowable input_reserved = null;
			switch (closureid)
			{
				case 1:  {
					input_reserved = MatchEmptyArguments(args, env, globals);
					if (input_reserved != KStream.theEmptyStream)
					{
						output_reserved = ExpandListRule(env.adjoin(((Frame)(object)input_reserved.getHead())), globals);
					}
				}  break;
				case 0:  {
					// Id 0 matches only an empty argument list and then yields the empty list; any
					// non-empty args fall through to the fallback below.
					if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == args)
					{
						input_reserved = PairFrame.nil;
						output_reserved = ReturnNilList(env.adjoin(((Frame)(object)input_reserved.getHead())), globals);
					}
					else
					{
						input_reserved = KStream.theEmptyStream;
					}
				}  break;
			}
			if (input_reserved == KStream.theEmptyStream)
			{
				if (exp == TransformSymbols.CallXOperator)
				{
					output_reserved = KStream.theEmptyStream;
				}
				else
					if (exp is SymbolAtom )
				{
					output_reserved = exp;
				}
				else 
				{
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
				}
			}
			return output_reserved;
		}
	}
	public class SegmentPatternConstructor:TypeConstructor
	{
		/// <summary>
		/// Declares VjErrorStatement before the instance is built, and the constructor also binds
		/// VjErrorStatement to the instance, so functor and VjErrorStatement name the same
		/// constructor.
		/// </summary>
		public static Flowable CreateSegmentRule(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjErrorStatement);
			return (env.defineVariable(functor, new SegmentPatternConstructor(env, globals)));
		}



		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(TransformSymbols.PreProcess, new ListRuleClosure(0, env, globals));
			env.defineVariable(TransformSymbols.Trans, new ListRuleClosure(1, env, globals));
		}
		/// <summary>
		/// As with SegmentTypeConstructor, this match never fails: every argument list, including
		/// an empty one, becomes ErrorLines.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindSegmentRuleFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentRuleFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// ErrorLines holds the full argument list as a SegmentAtom, which ExpandListRule later
			// splices into PercentError's arguments.
			return (cframe = (cframe.addBinding(new Binding(TransformSymbols.ErrorLines, ((Flowable)(new SegmentAtom(exp, Compound.nil)))))));
		}
		/// <summary>
		/// Passes DollarError to the base constructor, so this rule handles error statements rather
		/// than blocks.
		/// </summary>
		public SegmentPatternConstructor(Environment e, Globals g):base(TransformSymbols.DollarError)
		{
			this.env = e;
			this.globals = g;
			this.type = TransformSymbols.VjErrorStatement;
			e.defineVariable(TransformSymbols.VjErrorStatement, this);
		}
	}
}
