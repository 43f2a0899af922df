/*
 * Loads operator bindings into an evaluator environment in a fixed order. After primitive setup,
 * each operator symbol is first bound to itself, then fourteen level chains define those symbols
 * again with closure objects, and a final call defines Subtract once more. Each DefineLevelNN
 * method defines its first symbol and tail-calls a Step method, and each Step does the same until
 * the last Step returns its final definition's Flowable unforced. Every other definition is forced
 * at once with forceAllSolutions, and initialize forces each returned chain result. The env and
 * globals given to initialize pass unchanged into every closure constructor, and call order
 * decides which closure is the last one defined for each symbol.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	using RuleClosure2 = Zenletia.Evaluator.Rules.RuleClosure2;
	/// <summary>
	/// Has no fields: initialize plus 242 chained Define methods, whose only state is the env they
	/// write into and the globals they hand to closures. Across the fourteen levels they make 256
	/// definitions using 64 closure classes, and each class is constructed with indices 0, 1, 2 and
	/// 3 exactly once, in call order.
	/// </summary>
	public class PrimitiveLibraryLoader:Zenletia.Kablok.Runtime.utils.FileBase
	{
		
		/// <summary>
		/// Runs the whole load and returns 1 when it finishes; an exception from any step
		/// propagates and leaves later definitions unmade. Before the levels, it forces the nil
		/// compound four times and binds all 39 operator symbols to themselves. Increment,
		/// Decrement, Assign and the nine compound-assignment symbols are not defined by any level,
		/// so their self-binding is the only definition made here.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Primitive setup runs first, so the operator definitions below are made on an env
			// that already holds what initializeprimitives puts there. The self-bindings that
			// follow give every operator symbol a value before any closure is defined under it.
			PrimitiveInitializer.initializeprimitives(env);
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) OperatorSymbols.DotSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) OperatorSymbols.PostIncrementSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) OperatorSymbols.PostDecrementSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) OperatorSymbols.NotSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.IncrementSymbol, (Flowable) OperatorSymbols.IncrementSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.DecrementSymbol, (Flowable) OperatorSymbols.DecrementSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) OperatorSymbols.PreIncrementSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) OperatorSymbols.PreDecrementSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) OperatorSymbols.CastSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.MultiplySymbol, (Flowable) OperatorSymbols.MultiplySymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.DivideSymbol, (Flowable) OperatorSymbols.DivideSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.ModuloSymbol, (Flowable) OperatorSymbols.ModuloSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.AddSymbol, (Flowable) OperatorSymbols.AddSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.SubtractSymbol, (Flowable) OperatorSymbols.SubtractSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.ShiftLeftSymbol, (Flowable) OperatorSymbols.ShiftLeftSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.ShiftRightSymbol, (Flowable) OperatorSymbols.ShiftRightSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.LessThanSymbol, (Flowable) OperatorSymbols.LessThanSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.GreaterThanSymbol, (Flowable) OperatorSymbols.GreaterThanSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.LessOrEqualSymbol, (Flowable) OperatorSymbols.LessOrEqualSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.GreaterOrEqualSymbol, (Flowable) OperatorSymbols.GreaterOrEqualSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.IsSymbol, (Flowable) OperatorSymbols.IsSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.EqualSymbol, (Flowable) OperatorSymbols.EqualSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.NotEqualSymbol, (Flowable) OperatorSymbols.NotEqualSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.BitAndSymbol, (Flowable) OperatorSymbols.BitAndSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.BitXorSymbol, (Flowable) OperatorSymbols.BitXorSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.BitOrSymbol, (Flowable) OperatorSymbols.BitOrSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.LogicalAndSymbol, (Flowable) OperatorSymbols.LogicalAndSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.LogicalOrSymbol, (Flowable) OperatorSymbols.LogicalOrSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.ConditionalSymbol, (Flowable) OperatorSymbols.ConditionalSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.AssignSymbol, (Flowable) OperatorSymbols.AssignSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.MultiplyAssignSymbol, (Flowable) OperatorSymbols.MultiplyAssignSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.DivideAssignSymbol, (Flowable) OperatorSymbols.DivideAssignSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.AddAssignSymbol, (Flowable) OperatorSymbols.AddAssignSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.SubtractAssignSymbol, (Flowable) OperatorSymbols.SubtractAssignSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.ShiftLeftAssignSymbol, (Flowable) OperatorSymbols.ShiftLeftAssignSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.ShiftRightAssignSymbol, (Flowable) OperatorSymbols.ShiftRightAssignSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.BitAndAssignSymbol, (Flowable) OperatorSymbols.BitAndAssignSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.BitXorAssignSymbol, (Flowable) OperatorSymbols.BitXorAssignSymbol)).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.BitOrAssignSymbol, (Flowable) OperatorSymbols.BitOrAssignSymbol)).forceAllSolutions();
			// Levels run in ascending order, and later levels define many of the same symbols
			// again, so moving one of these calls changes which closure is defined last for a
			// symbol. DefineLevel01 makes 27 definitions, from Conditional through PostDecrement.
			// It is the only level that defines Conditional.
			DefineLevel01(env, globals).forceAllSolutions();
			// Starts one symbol later than level 01, at LogicalOr, and makes 26 definitions. Its
			// first one is the last LogicalOr definition in the load.
			DefineLevel02(env, globals).forceAllSolutions();
			// Starts at LogicalAnd and makes 25 definitions. Its first is LogicalAnd's third and
			// last level definition.
			DefineLevel03(env, globals).forceAllSolutions();
			// Starts at BitOr and makes 24 definitions. The BitOr defined here is the last BitOr
			// definition.
			DefineLevel04(env, globals).forceAllSolutions();
			// Starts at BitXor and makes 23 definitions. Level 06 starts at the same symbol, so
			// this BitXor definition is followed by another.
			DefineLevel05(env, globals).forceAllSolutions();
			// Also starts at BitXor and makes 23 definitions. It is the sixth and last level to
			// define BitXor.
			DefineLevel06(env, globals).forceAllSolutions();
			// Starts at BitAnd and makes 22 definitions. This is BitAnd's seventh and last
			// definition.
			DefineLevel07(env, globals).forceAllSolutions();
			// Starts at Equal and makes 21 definitions. These are the last definitions for both
			// Equal and NotEqual.
			DefineLevel08(env, globals).forceAllSolutions();
			// Starts at LessThan and makes 19 definitions. It makes the last definitions for
			// LessThan, GreaterThan, LessOrEqual, GreaterOrEqual and Is.
			DefineLevel09(env, globals).forceAllSolutions();
			// Starts at ShiftLeft and makes 14 definitions. These are the last definitions for
			// both shift symbols.
			DefineLevel10(env, globals).forceAllSolutions();
			// Starts at Add and makes 12 definitions. Add's definition here is its last, but
			// Subtract is defined once more after level 14.
			DefineLevel11(env, globals).forceAllSolutions();
			// Starts at Multiply and makes 10 definitions. These are the last definitions for
			// Multiply, Divide and Modulo.
			DefineLevel12(env, globals).forceAllSolutions();
			// Starts at Not and makes 7 definitions. These are the last definitions for Not,
			// PreIncrement, PreDecrement and Cast.
			DefineLevel13(env, globals).forceAllSolutions();
			// Makes three definitions, the last ones for Dot, PostIncrement and PostDecrement. The
			// counts per level add up to 27+26+25+24+23+23+22+21+19+14+12+10+7+3 = 256.
			DefineLevel14(env, globals).forceAllSolutions();
			((Sexp) env.defineVariable(OperatorSymbols.SubtractSymbol, (Flowable) new JoinClosure2(0, env, globals))).forceAllSolutions();
			// The line above defines Subtract as JoinClosure2(0) after all eleven levels that
			// define Subtract. That makes it the last of Subtract's 13 defineVariable calls here:
			// one self-binding, eleven level definitions and this one. JoinClosure2 is the only
			// class used with just index 0. The constant 1 is returned on every completed run.
			return 1;
		}
		
		/// <summary>
		/// Defines Dot with QueryClosure31(1), its 14th level definition and the last one.
		/// DefineLevel13 already used QueryClosure31(0), so this class's four indices span two
		/// levels.
		/// </summary>
		public Flowable DefineLevel14(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new QueryClosure31(1, env, globals))).forceAllSolutions();
			// The value returned is Step02's unforced PostDecrement definition, passed back up so
			// that initialize forces it.
			return DefineLevel14Step02(env, globals);
		}
		
		/// <summary>
		/// Makes the final PostIncrement and PostDecrement definitions of the load. Only the
		/// PostIncrement result is forced inside this method.
		/// </summary>
		public Flowable DefineLevel14Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new QueryClosure31(2, env, globals))).forceAllSolutions();
			// Returned unforced. It is forced only because initialize calls forceAllSolutions on
			// DefineLevel14's result, so a caller that drops this value leaves the definition
			// unforced.
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new QueryClosure31(3, env, globals));
		}
		
		/// <summary>
		/// Seven definitions, Not through PostDecrement. Not gets EvaluationClosure2(2), which
		/// continues that class after DefineLevel12 used indices 0 and 1. This is Not's 13th and
		/// last definition.
		/// </summary>
		public Flowable DefineLevel13(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) new EvaluationClosure2(2, env, globals))).forceAllSolutions();
			// Each step forces its own definition before calling the next, so definitions are made
			// strictly in chain order.
			return DefineLevel13Step02(env, globals);
		}
		
		/// <summary>
		/// PreIncrement's last definition is EvaluationClosure2(3), which completes that class's
		/// index range 0 to 3.
		/// </summary>
		public Flowable DefineLevel13Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) new EvaluationClosure2(3, env, globals))).forceAllSolutions();
			// Continues to Step03; the chain cannot be entered part way without skipping earlier
			// definitions.
			return DefineLevel13Step03(env, globals);
		}
		
		/// <summary>
		/// Starts QueryClosure30 at index 0 for PreDecrement. This is PreDecrement's last
		/// definition.
		/// </summary>
		public Flowable DefineLevel13Step03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) new QueryClosure30(0, env, globals))).forceAllSolutions();
			return DefineLevel13Step04(env, globals);
		}
		
		/// <summary>
		/// Cast's 13th and last definition, QueryClosure30(1).
		/// </summary>
		public Flowable DefineLevel13Step04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) new QueryClosure30(1, env, globals))).forceAllSolutions();
			return DefineLevel13Step05(env, globals);
		}
		
		/// <summary>
		/// Dot gets QueryClosure30(2) here, but DefineLevel14 defines Dot again afterwards.
		/// </summary>
		public Flowable DefineLevel13Step05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new QueryClosure30(2, env, globals))).forceAllSolutions();
			return DefineLevel13Step06(env, globals);
		}
		
		/// <summary>
		/// Defines PostIncrement as QueryClosure30(3) and returns PostDecrement's QueryClosure31(0)
		/// definition unforced. DefineLevel14 defines both symbols again.
		/// </summary>
		public Flowable DefineLevel13Step06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new QueryClosure30(3, env, globals))).forceAllSolutions();
			// Using index 0 here is why DefineLevel14 starts QueryClosure31 at index 1.
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new QueryClosure31(0, env, globals));
		}
		
		/// <summary>
		/// Ten definitions, Multiply through PostDecrement, using RuleClosure5, ExpressionClosure
		/// and then EvaluationClosure2. Multiply gets RuleClosure5(0), its 12th and last
		/// definition.
		/// </summary>
		public Flowable DefineLevel12(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.MultiplySymbol, (Flowable) new RuleClosure5(0, env, globals))).forceAllSolutions();
			// Hands off to Step02, and the final Flowable comes back up through every step's
			// return.
			return DefineLevel12Step02(env, globals);
		}
		
		/// <summary>
		/// Divide gets RuleClosure5(1), its last definition in the load.
		/// </summary>
		public Flowable DefineLevel12Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DivideSymbol, (Flowable) new RuleClosure5(1, env, globals))).forceAllSolutions();
			return DefineLevel12Step03(env, globals);
		}
		
		/// <summary>
		/// Modulo gets RuleClosure5(2), its last definition in the load.
		/// </summary>
		public Flowable DefineLevel12Step03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ModuloSymbol, (Flowable) new RuleClosure5(2, env, globals))).forceAllSolutions();
			return DefineLevel12Step04(env, globals);
		}
		
		/// <summary>
		/// Not gets RuleClosure5(3), which finishes that class. DefineLevel13 defines Not again.
		/// </summary>
		public Flowable DefineLevel12Step04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) new RuleClosure5(3, env, globals))).forceAllSolutions();
			return DefineLevel12Step05(env, globals);
		}
		
		/// <summary>
		/// PreIncrement gets ExpressionClosure(0). DefineLevel13 defines it again.
		/// </summary>
		public Flowable DefineLevel12Step05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) new ExpressionClosure(0, env, globals))).forceAllSolutions();
			return DefineLevel12Step06(env, globals);
		}
		
		/// <summary>
		/// PreDecrement gets ExpressionClosure(1). DefineLevel13 defines it again with
		/// QueryClosure30(0).
		/// </summary>
		public Flowable DefineLevel12Step06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) new ExpressionClosure(1, env, globals))).forceAllSolutions();
			return DefineLevel12Step07(env, globals);
		}
		
		/// <summary>
		/// Cast gets ExpressionClosure(2). DefineLevel13 defines it again.
		/// </summary>
		public Flowable DefineLevel12Step07(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) new ExpressionClosure(2, env, globals))).forceAllSolutions();
			return DefineLevel12Step08(env, globals);
		}
		
		/// <summary>
		/// Dot gets ExpressionClosure(3), completing that class. Dot is defined twice more, by
		/// levels 13 and 14.
		/// </summary>
		public Flowable DefineLevel12Step08(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new ExpressionClosure(3, env, globals))).forceAllSolutions();
			return DefineLevel12Step09(env, globals);
		}
		
		/// <summary>
		/// PostIncrement gets EvaluationClosure2(0). The method returns PostDecrement's
		/// EvaluationClosure2(1) definition unforced to the chain.
		/// </summary>
		public Flowable DefineLevel12Step09(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new EvaluationClosure2(0, env, globals))).forceAllSolutions();
			// EvaluationClosure2's remaining indices, 2 and 3, go to Not and PreIncrement at the
			// start of DefineLevel13.
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new EvaluationClosure2(1, env, globals));
		}
		
		/// <summary>
		/// Twelve definitions, Add through PostDecrement, using QueryClosure29, QueryClosure13 and
		/// FlowStage08 with indices 0 to 3 each, so no class here spans into another level. Add's
		/// QueryClosure29(0) is the last Add definition.
		/// </summary>
		public Flowable DefineLevel11(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.AddSymbol, (Flowable) new QueryClosure29(0, env, globals))).forceAllSolutions();
			return DefineLevel11Step02(env, globals);
		}
		
		/// <summary>
		/// Subtract gets QueryClosure29(1), its last level definition. initialize still defines
		/// Subtract as JoinClosure2(0) after DefineLevel14.
		/// </summary>
		public Flowable DefineLevel11Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.SubtractSymbol, (Flowable) new QueryClosure29(1, env, globals))).forceAllSolutions();
			return DefineLevel11Step03(env, globals);
		}
		
		/// <summary>
		/// Multiply gets QueryClosure29(2). DefineLevel12 defines it again with RuleClosure5(0).
		/// </summary>
		public Flowable DefineLevel11Step03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.MultiplySymbol, (Flowable) new QueryClosure29(2, env, globals))).forceAllSolutions();
			return DefineLevel11Step04(env, globals);
		}
		
		/// <summary>
		/// Divide gets QueryClosure29(3). DefineLevel12 defines it again.
		/// </summary>
		public Flowable DefineLevel11Step04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DivideSymbol, (Flowable) new QueryClosure29(3, env, globals))).forceAllSolutions();
			return DefineLevel11Step05(env, globals);
		}
		
		/// <summary>
		/// Modulo starts QueryClosure13 at index 0. DefineLevel12 defines Modulo again.
		/// </summary>
		public Flowable DefineLevel11Step05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ModuloSymbol, (Flowable) new QueryClosure13(0, env, globals))).forceAllSolutions();
			return DefineLevel11Step06(env, globals);
		}
		
		/// <summary>
		/// Not gets QueryClosure13(1). Two later levels define Not again.
		/// </summary>
		public Flowable DefineLevel11Step06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) new QueryClosure13(1, env, globals))).forceAllSolutions();
			return DefineLevel11Step07(env, globals);
		}
		
		/// <summary>
		/// PreIncrement gets QueryClosure13(2).
		/// </summary>
		public Flowable DefineLevel11Step07(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) new QueryClosure13(2, env, globals))).forceAllSolutions();
			return DefineLevel11Step08(env, globals);
		}
		
		/// <summary>
		/// PreDecrement gets QueryClosure13(3), completing that class.
		/// </summary>
		public Flowable DefineLevel11Step08(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) new QueryClosure13(3, env, globals))).forceAllSolutions();
			return DefineLevel11Step09(env, globals);
		}
		
		/// <summary>
		/// Cast gets FlowStage08(0).
		/// </summary>
		public Flowable DefineLevel11Step09(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) new FlowStage08(0, env, globals))).forceAllSolutions();
			return DefineLevel11Step10(env, globals);
		}
		
		/// <summary>
		/// Dot gets FlowStage08(1). Levels 12, 13 and 14 each define Dot again.
		/// </summary>
		public Flowable DefineLevel11Step10(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new FlowStage08(1, env, globals))).forceAllSolutions();
			return DefineLevel11Step11(env, globals);
		}
		
		/// <summary>
		/// PostIncrement gets FlowStage08(2). PostDecrement's FlowStage08(3) is returned unforced
		/// and forced in initialize.
		/// </summary>
		public Flowable DefineLevel11Step11(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new FlowStage08(2, env, globals))).forceAllSolutions();
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new FlowStage08(3, env, globals));
		}
		
		/// <summary>
		/// Fourteen definitions, ShiftLeft through PostDecrement. It resumes QueryClosure12 at
		/// index 2 after DefineLevel09 used 0 and 1, and this ShiftLeft definition is the 10th and
		/// last.
		/// </summary>
		public Flowable DefineLevel10(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftLeftSymbol, (Flowable) new QueryClosure12(2, env, globals))).forceAllSolutions();
			return DefineLevel10Step02(env, globals);
		}
		
		/// <summary>
		/// ShiftRight gets QueryClosure12(3), its last definition, which completes that class.
		/// </summary>
		public Flowable DefineLevel10Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftRightSymbol, (Flowable) new QueryClosure12(3, env, globals))).forceAllSolutions();
			return DefineLevel10Step03(env, globals);
		}
		
		/// <summary>
		/// Add gets StreamClosure2(0). DefineLevel11 defines Add once more.
		/// </summary>
		public Flowable DefineLevel10Step03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.AddSymbol, (Flowable) new StreamClosure2(0, env, globals))).forceAllSolutions();
			return DefineLevel10Step04(env, globals);
		}
		
		/// <summary>
		/// Subtract gets StreamClosure2(1). It is defined again in DefineLevel11 and after all
		/// levels.
		/// </summary>
		public Flowable DefineLevel10Step04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.SubtractSymbol, (Flowable) new StreamClosure2(1, env, globals))).forceAllSolutions();
			return DefineLevel10Step05(env, globals);
		}
		
		/// <summary>
		/// Multiply gets StreamClosure2(2).
		/// </summary>
		public Flowable DefineLevel10Step05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.MultiplySymbol, (Flowable) new StreamClosure2(2, env, globals))).forceAllSolutions();
			return DefineLevel10Step06(env, globals);
		}
		
		/// <summary>
		/// Divide gets StreamClosure2(3), completing that class.
		/// </summary>
		public Flowable DefineLevel10Step06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DivideSymbol, (Flowable) new StreamClosure2(3, env, globals))).forceAllSolutions();
			return DefineLevel10Step07(env, globals);
		}
		
		/// <summary>
		/// Modulo gets EvaluationClosure(0), which is a different class from the EvaluationClosure2
		/// used in levels 12 and 13.
		/// </summary>
		public Flowable DefineLevel10Step07(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ModuloSymbol, (Flowable) new EvaluationClosure(0, env, globals))).forceAllSolutions();
			return DefineLevel10Step08(env, globals);
		}
		
		/// <summary>
		/// Not gets EvaluationClosure(1).
		/// </summary>
		public Flowable DefineLevel10Step08(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) new EvaluationClosure(1, env, globals))).forceAllSolutions();
			return DefineLevel10Step09(env, globals);
		}
		
		/// <summary>
		/// PreIncrement gets EvaluationClosure(2).
		/// </summary>
		public Flowable DefineLevel10Step09(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) new EvaluationClosure(2, env, globals))).forceAllSolutions();
			return DefineLevel10Step10(env, globals);
		}
		
		/// <summary>
		/// PreDecrement gets EvaluationClosure(3).
		/// </summary>
		public Flowable DefineLevel10Step10(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) new EvaluationClosure(3, env, globals))).forceAllSolutions();
			return DefineLevel10Step11(env, globals);
		}
		
		/// <summary>
		/// Cast gets FlowStage13(0).
		/// </summary>
		public Flowable DefineLevel10Step11(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) new FlowStage13(0, env, globals))).forceAllSolutions();
			return DefineLevel10Step12(env, globals);
		}
		
		/// <summary>
		/// Dot gets FlowStage13(1).
		/// </summary>
		public Flowable DefineLevel10Step12(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new FlowStage13(1, env, globals))).forceAllSolutions();
			return DefineLevel10Step13(env, globals);
		}
		
		/// <summary>
		/// PostIncrement gets FlowStage13(2). PostDecrement's FlowStage13(3) is the chain's return
		/// value.
		/// </summary>
		public Flowable DefineLevel10Step13(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new FlowStage13(2, env, globals))).forceAllSolutions();
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new FlowStage13(3, env, globals));
		}
		
		/// <summary>
		/// Nineteen definitions, LessThan through PostDecrement; NotEqual is not in this chain.
		/// LessThan gets QueryClosure28(3), the one index of that class DefineLevel08 left, and
		/// this is LessThan's last definition.
		/// </summary>
		public Flowable DefineLevel09(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessThanSymbol, (Flowable) new QueryClosure28(3, env, globals))).forceAllSolutions();
			return DefineLevel09Step02(env, globals);
		}
		
		/// <summary>
		/// GreaterThan gets QueryClosure9(0), its ninth and last definition.
		/// </summary>
		public Flowable DefineLevel09Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterThanSymbol, (Flowable) new QueryClosure9(0, env, globals))).forceAllSolutions();
			return DefineLevel09Step03(env, globals);
		}
		
		/// <summary>
		/// LessOrEqual gets QueryClosure9(1), its last definition.
		/// </summary>
		public Flowable DefineLevel09Step03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessOrEqualSymbol, (Flowable) new QueryClosure9(1, env, globals))).forceAllSolutions();
			return DefineLevel09Step04(env, globals);
		}
		
		/// <summary>
		/// GreaterOrEqual gets QueryClosure9(2), its last definition.
		/// </summary>
		public Flowable DefineLevel09Step04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterOrEqualSymbol, (Flowable) new QueryClosure9(2, env, globals))).forceAllSolutions();
			return DefineLevel09Step05(env, globals);
		}
		
		/// <summary>
		/// Is gets QueryClosure9(3), its last definition. After this step, every symbol the chain
		/// defines is also defined by DefineLevel10.
		/// </summary>
		public Flowable DefineLevel09Step05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.IsSymbol, (Flowable) new QueryClosure9(3, env, globals))).forceAllSolutions();
			return DefineLevel09Step06(env, globals);
		}
		
		/// <summary>
		/// ShiftLeft gets RuleClosure4(0). DefineLevel10 defines it again with QueryClosure12(2).
		/// </summary>
		public Flowable DefineLevel09Step06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftLeftSymbol, (Flowable) new RuleClosure4(0, env, globals))).forceAllSolutions();
			return DefineLevel09Step07(env, globals);
		}
		
		/// <summary>
		/// ShiftRight gets RuleClosure4(1).
		/// </summary>
		public Flowable DefineLevel09Step07(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftRightSymbol, (Flowable) new RuleClosure4(1, env, globals))).forceAllSolutions();
			return DefineLevel09Step08(env, globals);
		}
		
		/// <summary>
		/// Add gets RuleClosure4(2).
		/// </summary>
		public Flowable DefineLevel09Step08(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.AddSymbol, (Flowable) new RuleClosure4(2, env, globals))).forceAllSolutions();
			return DefineLevel09Step09(env, globals);
		}
		
		/// <summary>
		/// Subtract gets RuleClosure4(3), completing that class.
		/// </summary>
		public Flowable DefineLevel09Step09(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.SubtractSymbol, (Flowable) new RuleClosure4(3, env, globals))).forceAllSolutions();
			return DefineLevel09Step10(env, globals);
		}
		
		/// <summary>
		/// Multiply gets QueryClosure10(0).
		/// </summary>
		public Flowable DefineLevel09Step10(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.MultiplySymbol, (Flowable) new QueryClosure10(0, env, globals))).forceAllSolutions();
			return DefineLevel09Step11(env, globals);
		}
		
		/// <summary>
		/// Divide gets QueryClosure10(1).
		/// </summary>
		public Flowable DefineLevel09Step11(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DivideSymbol, (Flowable) new QueryClosure10(1, env, globals))).forceAllSolutions();
			return DefineLevel09Step12(env, globals);
		}
		
		/// <summary>
		/// Modulo gets QueryClosure10(2).
		/// </summary>
		public Flowable DefineLevel09Step12(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ModuloSymbol, (Flowable) new QueryClosure10(2, env, globals))).forceAllSolutions();
			return DefineLevel09Step13(env, globals);
		}
		
		/// <summary>
		/// Not gets QueryClosure10(3).
		/// </summary>
		public Flowable DefineLevel09Step13(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) new QueryClosure10(3, env, globals))).forceAllSolutions();
			return DefineLevel09Step14(env, globals);
		}
		
		/// <summary>
		/// PreIncrement gets QueryClosure11(0).
		/// </summary>
		public Flowable DefineLevel09Step14(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) new QueryClosure11(0, env, globals))).forceAllSolutions();
			return DefineLevel09Step15(env, globals);
		}
		
		/// <summary>
		/// PreDecrement gets QueryClosure11(1).
		/// </summary>
		public Flowable DefineLevel09Step15(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) new QueryClosure11(1, env, globals))).forceAllSolutions();
			return DefineLevel09Step16(env, globals);
		}
		
		/// <summary>
		/// Cast gets QueryClosure11(2).
		/// </summary>
		public Flowable DefineLevel09Step16(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) new QueryClosure11(2, env, globals))).forceAllSolutions();
			return DefineLevel09Step17(env, globals);
		}
		
		/// <summary>
		/// Dot gets QueryClosure11(3).
		/// </summary>
		public Flowable DefineLevel09Step17(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new QueryClosure11(3, env, globals))).forceAllSolutions();
			return DefineLevel09Step18(env, globals);
		}
		
		/// <summary>
		/// PostIncrement gets QueryClosure12(0), and PostDecrement's QueryClosure12(1) is returned.
		/// QueryClosure12 continues in DefineLevel10 at index 2.
		/// </summary>
		public Flowable DefineLevel09Step18(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new QueryClosure12(0, env, globals))).forceAllSolutions();
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new QueryClosure12(1, env, globals));
		}
		
		/// <summary>
		/// Twenty-one definitions, Equal through PostDecrement. Equal gets StreamClosure(2),
		/// continuing after DefineLevel07 used 0 and 1, and this is Equal's eighth and last
		/// definition.
		/// </summary>
		public Flowable DefineLevel08(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.EqualSymbol, (Flowable) new StreamClosure(2, env, globals))).forceAllSolutions();
			return DefineLevel08Step02(env, globals);
		}
		
		/// <summary>
		/// NotEqual gets StreamClosure(3), its last definition. Level 09 does not define NotEqual.
		/// </summary>
		public Flowable DefineLevel08Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotEqualSymbol, (Flowable) new StreamClosure(3, env, globals))).forceAllSolutions();
			return DefineLevel08Step03(env, globals);
		}
		
		/// <summary>
		/// LessThan gets StreamClosure3(0). DefineLevel09 defines it again.
		/// </summary>
		public Flowable DefineLevel08Step03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessThanSymbol, (Flowable) new StreamClosure3(0, env, globals))).forceAllSolutions();
			return DefineLevel08Step04(env, globals);
		}
		
		/// <summary>
		/// GreaterThan gets StreamClosure3(1).
		/// </summary>
		public Flowable DefineLevel08Step04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterThanSymbol, (Flowable) new StreamClosure3(1, env, globals))).forceAllSolutions();
			return DefineLevel08Step05(env, globals);
		}
		
		/// <summary>
		/// LessOrEqual gets StreamClosure3(2).
		/// </summary>
		public Flowable DefineLevel08Step05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessOrEqualSymbol, (Flowable) new StreamClosure3(2, env, globals))).forceAllSolutions();
			return DefineLevel08Step06(env, globals);
		}
		
		/// <summary>
		/// GreaterOrEqual gets StreamClosure3(3).
		/// </summary>
		public Flowable DefineLevel08Step06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterOrEqualSymbol, (Flowable) new StreamClosure3(3, env, globals))).forceAllSolutions();
			return DefineLevel08Step07(env, globals);
		}
		
		/// <summary>
		/// Is gets FlowStage18(0).
		/// </summary>
		public Flowable DefineLevel08Step07(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.IsSymbol, (Flowable) new FlowStage18(0, env, globals))).forceAllSolutions();
			return DefineLevel08Step08(env, globals);
		}
		
		/// <summary>
		/// ShiftLeft gets FlowStage18(1).
		/// </summary>
		public Flowable DefineLevel08Step08(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftLeftSymbol, (Flowable) new FlowStage18(1, env, globals))).forceAllSolutions();
			return DefineLevel08Step09(env, globals);
		}
		
		/// <summary>
		/// ShiftRight gets FlowStage18(2).
		/// </summary>
		public Flowable DefineLevel08Step09(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftRightSymbol, (Flowable) new FlowStage18(2, env, globals))).forceAllSolutions();
			return DefineLevel08Step10(env, globals);
		}
		
		/// <summary>
		/// Add gets FlowStage18(3).
		/// </summary>
		public Flowable DefineLevel08Step10(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.AddSymbol, (Flowable) new FlowStage18(3, env, globals))).forceAllSolutions();
			return DefineLevel08Step11(env, globals);
		}
		
		/// <summary>
		/// Subtract gets QueryClosure27(0).
		/// </summary>
		public Flowable DefineLevel08Step11(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.SubtractSymbol, (Flowable) new QueryClosure27(0, env, globals))).forceAllSolutions();
			return DefineLevel08Step12(env, globals);
		}
		
		/// <summary>
		/// Multiply gets QueryClosure27(1).
		/// </summary>
		public Flowable DefineLevel08Step12(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.MultiplySymbol, (Flowable) new QueryClosure27(1, env, globals))).forceAllSolutions();
			return DefineLevel08Step13(env, globals);
		}
		
		/// <summary>
		/// Divide gets QueryClosure27(2).
		/// </summary>
		public Flowable DefineLevel08Step13(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DivideSymbol, (Flowable) new QueryClosure27(2, env, globals))).forceAllSolutions();
			return DefineLevel08Step14(env, globals);
		}
		
		/// <summary>
		/// Modulo gets QueryClosure27(3).
		/// </summary>
		public Flowable DefineLevel08Step14(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ModuloSymbol, (Flowable) new QueryClosure27(3, env, globals))).forceAllSolutions();
			return DefineLevel08Step15(env, globals);
		}
		
		/// <summary>
		/// Not gets AmbClosure(0).
		/// </summary>
		public Flowable DefineLevel08Step15(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) new AmbClosure(0, env, globals))).forceAllSolutions();
			return DefineLevel08Step16(env, globals);
		}
		
		/// <summary>
		/// PreIncrement gets AmbClosure(1).
		/// </summary>
		public Flowable DefineLevel08Step16(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) new AmbClosure(1, env, globals))).forceAllSolutions();
			return DefineLevel08Step17(env, globals);
		}
		
		/// <summary>
		/// PreDecrement gets AmbClosure(2).
		/// </summary>
		public Flowable DefineLevel08Step17(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) new AmbClosure(2, env, globals))).forceAllSolutions();
			return DefineLevel08Step18(env, globals);
		}
		
		/// <summary>
		/// Cast gets AmbClosure(3).
		/// </summary>
		public Flowable DefineLevel08Step18(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) new AmbClosure(3, env, globals))).forceAllSolutions();
			return DefineLevel08Step19(env, globals);
		}
		
		/// <summary>
		/// Dot gets QueryClosure28(0).
		/// </summary>
		public Flowable DefineLevel08Step19(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new QueryClosure28(0, env, globals))).forceAllSolutions();
			return DefineLevel08Step20(env, globals);
		}
		
		/// <summary>
		/// PostIncrement gets QueryClosure28(1), and PostDecrement's QueryClosure28(2) is returned.
		/// Index 3 goes to LessThan at the start of DefineLevel09.
		/// </summary>
		public Flowable DefineLevel08Step20(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new QueryClosure28(1, env, globals))).forceAllSolutions();
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new QueryClosure28(2, env, globals));
		}
		
		/// <summary>
		/// Twenty-two definitions, BitAnd through PostDecrement. BitAnd gets FlowStage21(0), its
		/// seventh and last definition. A fresh class starts here because DefineLevel06 used all
		/// four SequenceClosure indices.
		/// </summary>
		public Flowable DefineLevel07(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitAndSymbol, (Flowable) new FlowStage21(0, env, globals))).forceAllSolutions();
			return DefineLevel07Step02(env, globals);
		}
		
		/// <summary>
		/// Equal gets FlowStage21(1). DefineLevel08 defines Equal again.
		/// </summary>
		public Flowable DefineLevel07Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.EqualSymbol, (Flowable) new FlowStage21(1, env, globals))).forceAllSolutions();
			return DefineLevel07Step03(env, globals);
		}
		
		/// <summary>
		/// NotEqual gets FlowStage21(2).
		/// </summary>
		public Flowable DefineLevel07Step03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotEqualSymbol, (Flowable) new FlowStage21(2, env, globals))).forceAllSolutions();
			return DefineLevel07Step04(env, globals);
		}
		
		/// <summary>
		/// LessThan gets FlowStage21(3).
		/// </summary>
		public Flowable DefineLevel07Step04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessThanSymbol, (Flowable) new FlowStage21(3, env, globals))).forceAllSolutions();
			return DefineLevel07Step05(env, globals);
		}
		
		/// <summary>
		/// GreaterThan gets FlowStage22(0).
		/// </summary>
		public Flowable DefineLevel07Step05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterThanSymbol, (Flowable) new FlowStage22(0, env, globals))).forceAllSolutions();
			return DefineLevel07Step06(env, globals);
		}
		
		/// <summary>
		/// LessOrEqual gets FlowStage22(1).
		/// </summary>
		public Flowable DefineLevel07Step06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessOrEqualSymbol, (Flowable) new FlowStage22(1, env, globals))).forceAllSolutions();
			return DefineLevel07Step07(env, globals);
		}
		
		/// <summary>
		/// GreaterOrEqual gets FlowStage22(2).
		/// </summary>
		public Flowable DefineLevel07Step07(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterOrEqualSymbol, (Flowable) new FlowStage22(2, env, globals))).forceAllSolutions();
			return DefineLevel07Step08(env, globals);
		}
		
		/// <summary>
		/// Is gets FlowStage22(3).
		/// </summary>
		public Flowable DefineLevel07Step08(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.IsSymbol, (Flowable) new FlowStage22(3, env, globals))).forceAllSolutions();
			return DefineLevel07Step09(env, globals);
		}
		
		/// <summary>
		/// ShiftLeft gets FlowStage60(0).
		/// </summary>
		public Flowable DefineLevel07Step09(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftLeftSymbol, (Flowable) new FlowStage60(0, env, globals))).forceAllSolutions();
			return DefineLevel07Step10(env, globals);
		}
		
		/// <summary>
		/// ShiftRight gets FlowStage60(1).
		/// </summary>
		public Flowable DefineLevel07Step10(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftRightSymbol, (Flowable) new FlowStage60(1, env, globals))).forceAllSolutions();
			return DefineLevel07Step11(env, globals);
		}
		
		/// <summary>
		/// Add gets FlowStage60(2).
		/// </summary>
		public Flowable DefineLevel07Step11(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.AddSymbol, (Flowable) new FlowStage60(2, env, globals))).forceAllSolutions();
			return DefineLevel07Step12(env, globals);
		}
		
		/// <summary>
		/// Subtract gets FlowStage60(3).
		/// </summary>
		public Flowable DefineLevel07Step12(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.SubtractSymbol, (Flowable) new FlowStage60(3, env, globals))).forceAllSolutions();
			return DefineLevel07Step13(env, globals);
		}
		
		/// <summary>
		/// Multiply gets QueryClosure8(0).
		/// </summary>
		public Flowable DefineLevel07Step13(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.MultiplySymbol, (Flowable) new QueryClosure8(0, env, globals))).forceAllSolutions();
			return DefineLevel07Step14(env, globals);
		}
		
		/// <summary>
		/// Divide gets QueryClosure8(1).
		/// </summary>
		public Flowable DefineLevel07Step14(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DivideSymbol, (Flowable) new QueryClosure8(1, env, globals))).forceAllSolutions();
			return DefineLevel07Step15(env, globals);
		}
		
		/// <summary>
		/// Modulo gets QueryClosure8(2).
		/// </summary>
		public Flowable DefineLevel07Step15(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ModuloSymbol, (Flowable) new QueryClosure8(2, env, globals))).forceAllSolutions();
			return DefineLevel07Step16(env, globals);
		}
		
		/// <summary>
		/// Not gets QueryClosure8(3).
		/// </summary>
		public Flowable DefineLevel07Step16(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) new QueryClosure8(3, env, globals))).forceAllSolutions();
			return DefineLevel07Step17(env, globals);
		}
		
		/// <summary>
		/// PreIncrement gets JoinClosure(0), a different class from the JoinClosure2 that
		/// initialize uses for Subtract.
		/// </summary>
		public Flowable DefineLevel07Step17(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) new JoinClosure(0, env, globals))).forceAllSolutions();
			return DefineLevel07Step18(env, globals);
		}
		
		/// <summary>
		/// PreDecrement gets JoinClosure(1).
		/// </summary>
		public Flowable DefineLevel07Step18(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) new JoinClosure(1, env, globals))).forceAllSolutions();
			return DefineLevel07Step19(env, globals);
		}
		
		/// <summary>
		/// Cast gets JoinClosure(2).
		/// </summary>
		public Flowable DefineLevel07Step19(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) new JoinClosure(2, env, globals))).forceAllSolutions();
			return DefineLevel07Step20(env, globals);
		}
		
		/// <summary>
		/// Dot gets JoinClosure(3).
		/// </summary>
		public Flowable DefineLevel07Step20(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new JoinClosure(3, env, globals))).forceAllSolutions();
			return DefineLevel07Step21(env, globals);
		}
		
		/// <summary>
		/// PostIncrement gets StreamClosure(0), and PostDecrement's StreamClosure(1) is returned.
		/// StreamClosure's indices 2 and 3 start DefineLevel08.
		/// </summary>
		public Flowable DefineLevel07Step21(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new StreamClosure(0, env, globals))).forceAllSolutions();
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new StreamClosure(1, env, globals));
		}
		
		/// <summary>
		/// Twenty-three definitions, BitXor through PostDecrement, starting at the same symbol as
		/// DefineLevel05. BitXor gets RuleClosure3(1), its sixth and last definition, after
		/// DefineLevel05 used RuleClosure3(0).
		/// </summary>
		public Flowable DefineLevel06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitXorSymbol, (Flowable) new RuleClosure3(1, env, globals))).forceAllSolutions();
			return DefineLevel06Step02(env, globals);
		}
		
		/// <summary>
		/// BitAnd gets RuleClosure3(2). DefineLevel07 defines it once more.
		/// </summary>
		public Flowable DefineLevel06Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitAndSymbol, (Flowable) new RuleClosure3(2, env, globals))).forceAllSolutions();
			return DefineLevel06Step03(env, globals);
		}
		
		/// <summary>
		/// Equal gets RuleClosure3(3), completing that class.
		/// </summary>
		public Flowable DefineLevel06Step03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.EqualSymbol, (Flowable) new RuleClosure3(3, env, globals))).forceAllSolutions();
			return DefineLevel06Step04(env, globals);
		}
		
		/// <summary>
		/// NotEqual gets FlowStage24(0).
		/// </summary>
		public Flowable DefineLevel06Step04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotEqualSymbol, (Flowable) new FlowStage24(0, env, globals))).forceAllSolutions();
			return DefineLevel06Step05(env, globals);
		}
		
		/// <summary>
		/// LessThan gets FlowStage24(1).
		/// </summary>
		public Flowable DefineLevel06Step05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessThanSymbol, (Flowable) new FlowStage24(1, env, globals))).forceAllSolutions();
			return DefineLevel06Step06(env, globals);
		}
		
		/// <summary>
		/// GreaterThan gets FlowStage24(2).
		/// </summary>
		public Flowable DefineLevel06Step06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterThanSymbol, (Flowable) new FlowStage24(2, env, globals))).forceAllSolutions();
			return DefineLevel06Step07(env, globals);
		}
		
		/// <summary>
		/// LessOrEqual gets FlowStage24(3).
		/// </summary>
		public Flowable DefineLevel06Step07(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessOrEqualSymbol, (Flowable) new FlowStage24(3, env, globals))).forceAllSolutions();
			return DefineLevel06Step08(env, globals);
		}
		
		/// <summary>
		/// GreaterOrEqual gets PatternClosure2(0).
		/// </summary>
		public Flowable DefineLevel06Step08(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterOrEqualSymbol, (Flowable) new PatternClosure2(0, env, globals))).forceAllSolutions();
			return DefineLevel06Step09(env, globals);
		}
		
		/// <summary>
		/// Is gets PatternClosure2(1).
		/// </summary>
		public Flowable DefineLevel06Step09(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.IsSymbol, (Flowable) new PatternClosure2(1, env, globals))).forceAllSolutions();
			return DefineLevel06Step10(env, globals);
		}
		
		/// <summary>
		/// ShiftLeft gets PatternClosure2(2).
		/// </summary>
		public Flowable DefineLevel06Step10(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftLeftSymbol, (Flowable) new PatternClosure2(2, env, globals))).forceAllSolutions();
			return DefineLevel06Step11(env, globals);
		}
		
		/// <summary>
		/// ShiftRight gets PatternClosure2(3).
		/// </summary>
		public Flowable DefineLevel06Step11(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftRightSymbol, (Flowable) new PatternClosure2(3, env, globals))).forceAllSolutions();
			return DefineLevel06Step12(env, globals);
		}
		
		/// <summary>
		/// Add gets QueryClosure25(0), named with its full namespace.
		/// </summary>
		public Flowable DefineLevel06Step12(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.AddSymbol, (Flowable) new Zenletia.Evaluator.PrecedenceRules.QueryClosure25(0, env, globals))).forceAllSolutions();
			return DefineLevel06Step13(env, globals);
		}
		
		/// <summary>
		/// Subtract gets QueryClosure25(1).
		/// </summary>
		public Flowable DefineLevel06Step13(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.SubtractSymbol, (Flowable) new Zenletia.Evaluator.PrecedenceRules.QueryClosure25(1, env, globals))).forceAllSolutions();
			return DefineLevel06Step14(env, globals);
		}
		
		/// <summary>
		/// Multiply gets QueryClosure25(2).
		/// </summary>
		public Flowable DefineLevel06Step14(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.MultiplySymbol, (Flowable) new Zenletia.Evaluator.PrecedenceRules.QueryClosure25(2, env, globals))).forceAllSolutions();
			return DefineLevel06Step15(env, globals);
		}
		
		/// <summary>
		/// Divide gets QueryClosure25(3).
		/// </summary>
		public Flowable DefineLevel06Step15(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DivideSymbol, (Flowable) new Zenletia.Evaluator.PrecedenceRules.QueryClosure25(3, env, globals))).forceAllSolutions();
			return DefineLevel06Step16(env, globals);
		}
		
		/// <summary>
		/// Modulo gets QueryClosure26(0).
		/// </summary>
		public Flowable DefineLevel06Step16(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ModuloSymbol, (Flowable) new QueryClosure26(0, env, globals))).forceAllSolutions();
			return DefineLevel06Step17(env, globals);
		}
		
		/// <summary>
		/// Not gets QueryClosure26(1).
		/// </summary>
		public Flowable DefineLevel06Step17(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) new QueryClosure26(1, env, globals))).forceAllSolutions();
			return DefineLevel06Step18(env, globals);
		}
		
		/// <summary>
		/// PreIncrement gets QueryClosure26(2).
		/// </summary>
		public Flowable DefineLevel06Step18(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) new QueryClosure26(2, env, globals))).forceAllSolutions();
			return DefineLevel06Step19(env, globals);
		}
		
		/// <summary>
		/// PreDecrement gets QueryClosure26(3).
		/// </summary>
		public Flowable DefineLevel06Step19(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) new QueryClosure26(3, env, globals))).forceAllSolutions();
			return DefineLevel06Step20(env, globals);
		}
		
		/// <summary>
		/// Cast gets SequenceClosure(0).
		/// </summary>
		public Flowable DefineLevel06Step20(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) new Zenletia.Evaluator.PrecedenceRules.SequenceClosure(0, env, globals))).forceAllSolutions();
			return DefineLevel06Step21(env, globals);
		}
		
		/// <summary>
		/// Dot gets SequenceClosure(1).
		/// </summary>
		public Flowable DefineLevel06Step21(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new Zenletia.Evaluator.PrecedenceRules.SequenceClosure(1, env, globals))).forceAllSolutions();
			return DefineLevel06Step22(env, globals);
		}
		
		/// <summary>
		/// PostIncrement gets SequenceClosure(2), and PostDecrement's SequenceClosure(3) is
		/// returned, using up that class.
		/// </summary>
		public Flowable DefineLevel06Step22(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new Zenletia.Evaluator.PrecedenceRules.SequenceClosure(2, env, globals))).forceAllSolutions();
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new Zenletia.Evaluator.PrecedenceRules.SequenceClosure(3, env, globals));
		}
		
		/// <summary>
		/// Twenty-three definitions, BitXor through PostDecrement. BitXor gets
		/// PatternMatchClosure(2), continuing after DefineLevel04 used 0 and 1. DefineLevel06
		/// defines BitXor again.
		/// </summary>
		public Flowable DefineLevel05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitXorSymbol, (Flowable) new PatternMatchClosure(2, env, globals))).forceAllSolutions();
			return DefineLevel05Step02(env, globals);
		}
		
		/// <summary>
		/// BitAnd gets PatternMatchClosure(3), completing that class.
		/// </summary>
		public Flowable DefineLevel05Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitAndSymbol, (Flowable) new PatternMatchClosure(3, env, globals))).forceAllSolutions();
			return DefineLevel05Step03(env, globals);
		}
		
		/// <summary>
		/// Equal gets QueryClosure6(0).
		/// </summary>
		public Flowable DefineLevel05Step03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.EqualSymbol, (Flowable) new QueryClosure6(0, env, globals))).forceAllSolutions();
			return DefineLevel05Step04(env, globals);
		}
		
		/// <summary>
		/// NotEqual gets QueryClosure6(1).
		/// </summary>
		public Flowable DefineLevel05Step04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotEqualSymbol, (Flowable) new QueryClosure6(1, env, globals))).forceAllSolutions();
			return DefineLevel05Step05(env, globals);
		}
		
		/// <summary>
		/// LessThan gets QueryClosure6(2).
		/// </summary>
		public Flowable DefineLevel05Step05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessThanSymbol, (Flowable) new QueryClosure6(2, env, globals))).forceAllSolutions();
			return DefineLevel05Step06(env, globals);
		}
		
		/// <summary>
		/// GreaterThan gets QueryClosure6(3).
		/// </summary>
		public Flowable DefineLevel05Step06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterThanSymbol, (Flowable) new QueryClosure6(3, env, globals))).forceAllSolutions();
			return DefineLevel05Step07(env, globals);
		}
		
		/// <summary>
		/// LessOrEqual gets QueryClosure7(0), named with its full namespace.
		/// </summary>
		public Flowable DefineLevel05Step07(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessOrEqualSymbol, (Flowable) new Zenletia.Evaluator.Closures.QueryClosure7(0, env, globals))).forceAllSolutions();
			return DefineLevel05Step08(env, globals);
		}
		
		/// <summary>
		/// GreaterOrEqual gets QueryClosure7(1).
		/// </summary>
		public Flowable DefineLevel05Step08(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterOrEqualSymbol, (Flowable) new Zenletia.Evaluator.Closures.QueryClosure7(1, env, globals))).forceAllSolutions();
			return DefineLevel05Step09(env, globals);
		}
		
		/// <summary>
		/// Is gets QueryClosure7(2).
		/// </summary>
		public Flowable DefineLevel05Step09(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.IsSymbol, (Flowable) new Zenletia.Evaluator.Closures.QueryClosure7(2, env, globals))).forceAllSolutions();
			return DefineLevel05Step10(env, globals);
		}
		
		/// <summary>
		/// ShiftLeft gets QueryClosure7(3).
		/// </summary>
		public Flowable DefineLevel05Step10(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftLeftSymbol, (Flowable) new Zenletia.Evaluator.Closures.QueryClosure7(3, env, globals))).forceAllSolutions();
			return DefineLevel05Step11(env, globals);
		}
		
		/// <summary>
		/// ShiftRight gets FlowStage32(0).
		/// </summary>
		public Flowable DefineLevel05Step11(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftRightSymbol, (Flowable) new FlowStage32(0, env, globals))).forceAllSolutions();
			return DefineLevel05Step12(env, globals);
		}
		
		/// <summary>
		/// Add gets FlowStage32(1).
		/// </summary>
		public Flowable DefineLevel05Step12(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.AddSymbol, (Flowable) new FlowStage32(1, env, globals))).forceAllSolutions();
			return DefineLevel05Step13(env, globals);
		}
		
		/// <summary>
		/// Subtract gets FlowStage32(2).
		/// </summary>
		public Flowable DefineLevel05Step13(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.SubtractSymbol, (Flowable) new FlowStage32(2, env, globals))).forceAllSolutions();
			return DefineLevel05Step14(env, globals);
		}
		
		/// <summary>
		/// Multiply gets FlowStage32(3).
		/// </summary>
		public Flowable DefineLevel05Step14(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.MultiplySymbol, (Flowable) new FlowStage32(3, env, globals))).forceAllSolutions();
			return DefineLevel05Step15(env, globals);
		}
		
		/// <summary>
		/// Divide gets FlowStage33(0).
		/// </summary>
		public Flowable DefineLevel05Step15(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DivideSymbol, (Flowable) new FlowStage33(0, env, globals))).forceAllSolutions();
			return DefineLevel05Step16(env, globals);
		}
		
		/// <summary>
		/// Modulo gets FlowStage33(1).
		/// </summary>
		public Flowable DefineLevel05Step16(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ModuloSymbol, (Flowable) new FlowStage33(1, env, globals))).forceAllSolutions();
			return DefineLevel05Step17(env, globals);
		}
		
		/// <summary>
		/// Not gets FlowStage33(2).
		/// </summary>
		public Flowable DefineLevel05Step17(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) new FlowStage33(2, env, globals))).forceAllSolutions();
			return DefineLevel05Step18(env, globals);
		}
		
		/// <summary>
		/// PreIncrement gets FlowStage33(3).
		/// </summary>
		public Flowable DefineLevel05Step18(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) new FlowStage33(3, env, globals))).forceAllSolutions();
			return DefineLevel05Step19(env, globals);
		}
		
		/// <summary>
		/// PreDecrement gets FlowStage34(0).
		/// </summary>
		public Flowable DefineLevel05Step19(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) new FlowStage34(0, env, globals))).forceAllSolutions();
			return DefineLevel05Step20(env, globals);
		}
		
		/// <summary>
		/// Cast gets FlowStage34(1).
		/// </summary>
		public Flowable DefineLevel05Step20(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) new FlowStage34(1, env, globals))).forceAllSolutions();
			return DefineLevel05Step21(env, globals);
		}
		
		/// <summary>
		/// Dot gets FlowStage34(2).
		/// </summary>
		public Flowable DefineLevel05Step21(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new FlowStage34(2, env, globals))).forceAllSolutions();
			return DefineLevel05Step22(env, globals);
		}
		
		/// <summary>
		/// PostIncrement gets FlowStage34(3), and PostDecrement's RuleClosure3(0) is returned.
		/// RuleClosure3 resumes at index 1 in DefineLevel06.
		/// </summary>
		public Flowable DefineLevel05Step22(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new FlowStage34(3, env, globals))).forceAllSolutions();
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new RuleClosure3(0, env, globals));
		}
		
		/// <summary>
		/// Twenty-four definitions, BitOr through PostDecrement. BitOr gets StreamQueryClosure(2),
		/// its fourth and last definition, after DefineLevel03 used indices 0 and 1.
		/// </summary>
		public Flowable DefineLevel04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitOrSymbol, (Flowable) new StreamQueryClosure(2, env, globals))).forceAllSolutions();
			return DefineLevel04Step02(env, globals);
		}
		
		/// <summary>
		/// BitXor gets StreamQueryClosure(3). Levels 05 and 06 define BitXor again.
		/// </summary>
		public Flowable DefineLevel04Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitXorSymbol, (Flowable) new StreamQueryClosure(3, env, globals))).forceAllSolutions();
			return DefineLevel04Step03(env, globals);
		}
		
		/// <summary>
		/// BitAnd gets QueryClosure20(0).
		/// </summary>
		public Flowable DefineLevel04Step03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitAndSymbol, (Flowable) new QueryClosure20(0, env, globals))).forceAllSolutions();
			return DefineLevel04Step04(env, globals);
		}
		
		/// <summary>
		/// Equal gets QueryClosure20(1).
		/// </summary>
		public Flowable DefineLevel04Step04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.EqualSymbol, (Flowable) new QueryClosure20(1, env, globals))).forceAllSolutions();
			return DefineLevel04Step05(env, globals);
		}
		
		/// <summary>
		/// NotEqual gets QueryClosure20(2).
		/// </summary>
		public Flowable DefineLevel04Step05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotEqualSymbol, (Flowable) new QueryClosure20(2, env, globals))).forceAllSolutions();
			return DefineLevel04Step06(env, globals);
		}
		
		/// <summary>
		/// LessThan gets QueryClosure20(3).
		/// </summary>
		public Flowable DefineLevel04Step06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessThanSymbol, (Flowable) new QueryClosure20(3, env, globals))).forceAllSolutions();
			return DefineLevel04Step07(env, globals);
		}
		
		/// <summary>
		/// GreaterThan gets QueryClosure21(0).
		/// </summary>
		public Flowable DefineLevel04Step07(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterThanSymbol, (Flowable) new QueryClosure21(0, env, globals))).forceAllSolutions();
			return DefineLevel04Step08(env, globals);
		}
		
		/// <summary>
		/// LessOrEqual gets QueryClosure21(1).
		/// </summary>
		public Flowable DefineLevel04Step08(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessOrEqualSymbol, (Flowable) new QueryClosure21(1, env, globals))).forceAllSolutions();
			return DefineLevel04Step09(env, globals);
		}
		
		/// <summary>
		/// GreaterOrEqual gets QueryClosure21(2).
		/// </summary>
		public Flowable DefineLevel04Step09(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterOrEqualSymbol, (Flowable) new QueryClosure21(2, env, globals))).forceAllSolutions();
			return DefineLevel04Step10(env, globals);
		}
		
		/// <summary>
		/// Is gets QueryClosure21(3).
		/// </summary>
		public Flowable DefineLevel04Step10(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.IsSymbol, (Flowable) new QueryClosure21(3, env, globals))).forceAllSolutions();
			return DefineLevel04Step11(env, globals);
		}
		
		/// <summary>
		/// ShiftLeft gets QueryClosure22(0).
		/// </summary>
		public Flowable DefineLevel04Step11(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftLeftSymbol, (Flowable) new QueryClosure22(0, env, globals))).forceAllSolutions();
			return DefineLevel04Step12(env, globals);
		}
		
		/// <summary>
		/// ShiftRight gets QueryClosure22(1).
		/// </summary>
		public Flowable DefineLevel04Step12(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftRightSymbol, (Flowable) new QueryClosure22(1, env, globals))).forceAllSolutions();
			return DefineLevel04Step13(env, globals);
		}
		
		/// <summary>
		/// Add gets QueryClosure22(2).
		/// </summary>
		public Flowable DefineLevel04Step13(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.AddSymbol, (Flowable) new QueryClosure22(2, env, globals))).forceAllSolutions();
			return DefineLevel04Step14(env, globals);
		}
		
		/// <summary>
		/// Subtract gets QueryClosure22(3).
		/// </summary>
		public Flowable DefineLevel04Step14(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.SubtractSymbol, (Flowable) new QueryClosure22(3, env, globals))).forceAllSolutions();
			return DefineLevel04Step15(env, globals);
		}
		
		/// <summary>
		/// Multiply gets QueryClosure23(0).
		/// </summary>
		public Flowable DefineLevel04Step15(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.MultiplySymbol, (Flowable) new QueryClosure23(0, env, globals))).forceAllSolutions();
			return DefineLevel04Step16(env, globals);
		}
		
		/// <summary>
		/// Divide gets QueryClosure23(1).
		/// </summary>
		public Flowable DefineLevel04Step16(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DivideSymbol, (Flowable) new QueryClosure23(1, env, globals))).forceAllSolutions();
			return DefineLevel04Step17(env, globals);
		}
		
		/// <summary>
		/// Modulo gets QueryClosure23(2).
		/// </summary>
		public Flowable DefineLevel04Step17(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ModuloSymbol, (Flowable) new QueryClosure23(2, env, globals))).forceAllSolutions();
			return DefineLevel04Step18(env, globals);
		}
		
		/// <summary>
		/// Not gets QueryClosure23(3).
		/// </summary>
		public Flowable DefineLevel04Step18(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) new QueryClosure23(3, env, globals))).forceAllSolutions();
			return DefineLevel04Step19(env, globals);
		}
		
		/// <summary>
		/// PreIncrement gets QueryClosure24(0), named with its full namespace.
		/// </summary>
		public Flowable DefineLevel04Step19(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) new Zenletia.Evaluator.OperatorRules.QueryClosure24(0, env, globals))).forceAllSolutions();
			return DefineLevel04Step20(env, globals);
		}
		
		/// <summary>
		/// PreDecrement gets QueryClosure24(1).
		/// </summary>
		public Flowable DefineLevel04Step20(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) new Zenletia.Evaluator.OperatorRules.QueryClosure24(1, env, globals))).forceAllSolutions();
			return DefineLevel04Step21(env, globals);
		}
		
		/// <summary>
		/// Cast gets QueryClosure24(2).
		/// </summary>
		public Flowable DefineLevel04Step21(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) new Zenletia.Evaluator.OperatorRules.QueryClosure24(2, env, globals))).forceAllSolutions();
			return DefineLevel04Step22(env, globals);
		}
		
		/// <summary>
		/// Dot gets QueryClosure24(3).
		/// </summary>
		public Flowable DefineLevel04Step22(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new Zenletia.Evaluator.OperatorRules.QueryClosure24(3, env, globals))).forceAllSolutions();
			return DefineLevel04Step23(env, globals);
		}
		
		/// <summary>
		/// PostIncrement gets PatternMatchClosure(0), and PostDecrement's PatternMatchClosure(1) is
		/// returned. Indices 2 and 3 start DefineLevel05.
		/// </summary>
		public Flowable DefineLevel04Step23(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new PatternMatchClosure(0, env, globals))).forceAllSolutions();
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new PatternMatchClosure(1, env, globals));
		}
		
		/// <summary>
		/// Twenty-five definitions, LogicalAnd through PostDecrement. LogicalAnd gets
		/// QueryClosure19(1), its third and last definition, after DefineLevel02 used
		/// QueryClosure19(0).
		/// </summary>
		public Flowable DefineLevel03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LogicalAndSymbol, (Flowable) new QueryClosure19(1, env, globals))).forceAllSolutions();
			return DefineLevel03Step02(env, globals);
		}
		
		/// <summary>
		/// BitOr gets QueryClosure19(2). DefineLevel04 defines it again.
		/// </summary>
		public Flowable DefineLevel03Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitOrSymbol, (Flowable) new QueryClosure19(2, env, globals))).forceAllSolutions();
			return DefineLevel03Step03(env, globals);
		}
		
		/// <summary>
		/// BitXor gets QueryClosure19(3), completing that class.
		/// </summary>
		public Flowable DefineLevel03Step03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitXorSymbol, (Flowable) new QueryClosure19(3, env, globals))).forceAllSolutions();
			return DefineLevel03Step04(env, globals);
		}
		
		/// <summary>
		/// BitAnd gets QueryClosure(0).
		/// </summary>
		public Flowable DefineLevel03Step04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitAndSymbol, (Flowable) new QueryClosure(0, env, globals))).forceAllSolutions();
			return DefineLevel03Step05(env, globals);
		}
		
		/// <summary>
		/// Equal gets QueryClosure(1).
		/// </summary>
		public Flowable DefineLevel03Step05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.EqualSymbol, (Flowable) new QueryClosure(1, env, globals))).forceAllSolutions();
			return DefineLevel03Step06(env, globals);
		}
		
		/// <summary>
		/// NotEqual gets QueryClosure(2).
		/// </summary>
		public Flowable DefineLevel03Step06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotEqualSymbol, (Flowable) new QueryClosure(2, env, globals))).forceAllSolutions();
			return DefineLevel03Step07(env, globals);
		}
		
		/// <summary>
		/// LessThan gets QueryClosure(3).
		/// </summary>
		public Flowable DefineLevel03Step07(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessThanSymbol, (Flowable) new QueryClosure(3, env, globals))).forceAllSolutions();
			return DefineLevel03Step08(env, globals);
		}
		
		/// <summary>
		/// GreaterThan gets QueryClosure2(0).
		/// </summary>
		public Flowable DefineLevel03Step08(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterThanSymbol, (Flowable) new QueryClosure2(0, env, globals))).forceAllSolutions();
			return DefineLevel03Step09(env, globals);
		}
		
		/// <summary>
		/// LessOrEqual gets QueryClosure2(1).
		/// </summary>
		public Flowable DefineLevel03Step09(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessOrEqualSymbol, (Flowable) new QueryClosure2(1, env, globals))).forceAllSolutions();
			return DefineLevel03Step10(env, globals);
		}
		
		/// <summary>
		/// GreaterOrEqual gets QueryClosure2(2).
		/// </summary>
		public Flowable DefineLevel03Step10(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterOrEqualSymbol, (Flowable) new QueryClosure2(2, env, globals))).forceAllSolutions();
			return DefineLevel03Step11(env, globals);
		}
		
		/// <summary>
		/// Is gets QueryClosure2(3).
		/// </summary>
		public Flowable DefineLevel03Step11(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.IsSymbol, (Flowable) new QueryClosure2(3, env, globals))).forceAllSolutions();
			return DefineLevel03Step12(env, globals);
		}
		
		/// <summary>
		/// ShiftLeft gets QueryClosure3(0), named with its full namespace.
		/// </summary>
		public Flowable DefineLevel03Step12(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftLeftSymbol, (Flowable) new Zenletia.Evaluator.Rules.QueryClosure3(0, env, globals))).forceAllSolutions();
			return DefineLevel03Step13(env, globals);
		}
		
		/// <summary>
		/// ShiftRight gets QueryClosure3(1).
		/// </summary>
		public Flowable DefineLevel03Step13(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftRightSymbol, (Flowable) new Zenletia.Evaluator.Rules.QueryClosure3(1, env, globals))).forceAllSolutions();
			return DefineLevel03Step14(env, globals);
		}
		
		/// <summary>
		/// Add gets QueryClosure3(2).
		/// </summary>
		public Flowable DefineLevel03Step14(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.AddSymbol, (Flowable) new Zenletia.Evaluator.Rules.QueryClosure3(2, env, globals))).forceAllSolutions();
			return DefineLevel03Step15(env, globals);
		}
		
		/// <summary>
		/// Subtract gets QueryClosure3(3).
		/// </summary>
		public Flowable DefineLevel03Step15(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.SubtractSymbol, (Flowable) new Zenletia.Evaluator.Rules.QueryClosure3(3, env, globals))).forceAllSolutions();
			return DefineLevel03Step16(env, globals);
		}
		
		/// <summary>
		/// Multiply gets QueryClosure4(0).
		/// </summary>
		public Flowable DefineLevel03Step16(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.MultiplySymbol, (Flowable) new QueryClosure4(0, env, globals))).forceAllSolutions();
			return DefineLevel03Step17(env, globals);
		}
		
		/// <summary>
		/// Divide gets QueryClosure4(1).
		/// </summary>
		public Flowable DefineLevel03Step17(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DivideSymbol, (Flowable) new QueryClosure4(1, env, globals))).forceAllSolutions();
			return DefineLevel03Step18(env, globals);
		}
		
		/// <summary>
		/// Modulo gets QueryClosure4(2).
		/// </summary>
		public Flowable DefineLevel03Step18(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ModuloSymbol, (Flowable) new QueryClosure4(2, env, globals))).forceAllSolutions();
			return DefineLevel03Step19(env, globals);
		}
		
		/// <summary>
		/// Not gets QueryClosure4(3).
		/// </summary>
		public Flowable DefineLevel03Step19(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) new QueryClosure4(3, env, globals))).forceAllSolutions();
			return DefineLevel03Step20(env, globals);
		}
		
		/// <summary>
		/// PreIncrement gets QueryClosure5(0), named with its full namespace.
		/// </summary>
		public Flowable DefineLevel03Step20(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) new Zenletia.Evaluator.Matcher.QueryClosure5(0, env, globals))).forceAllSolutions();
			return DefineLevel03Step21(env, globals);
		}
		
		/// <summary>
		/// PreDecrement gets QueryClosure5(1).
		/// </summary>
		public Flowable DefineLevel03Step21(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) new Zenletia.Evaluator.Matcher.QueryClosure5(1, env, globals))).forceAllSolutions();
			return DefineLevel03Step22(env, globals);
		}
		
		/// <summary>
		/// Cast gets QueryClosure5(2).
		/// </summary>
		public Flowable DefineLevel03Step22(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) new Zenletia.Evaluator.Matcher.QueryClosure5(2, env, globals))).forceAllSolutions();
			return DefineLevel03Step23(env, globals);
		}
		
		/// <summary>
		/// Dot gets QueryClosure5(3).
		/// </summary>
		public Flowable DefineLevel03Step23(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new Zenletia.Evaluator.Matcher.QueryClosure5(3, env, globals))).forceAllSolutions();
			return DefineLevel03Step24(env, globals);
		}
		
		/// <summary>
		/// PostIncrement gets StreamQueryClosure(0), and PostDecrement's StreamQueryClosure(1) is
		/// returned. Indices 2 and 3 start DefineLevel04.
		/// </summary>
		public Flowable DefineLevel03Step24(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new StreamQueryClosure(0, env, globals))).forceAllSolutions();
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new StreamQueryClosure(1, env, globals));
		}
		
		/// <summary>
		/// Twenty-six definitions, LogicalOr through PostDecrement. LogicalOr gets RuleClosure2(3),
		/// through the alias declared in the namespace, and this is LogicalOr's second and last
		/// definition.
		/// </summary>
		public Flowable DefineLevel02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LogicalOrSymbol, (Flowable) new RuleClosure2(3, env, globals))).forceAllSolutions();
			return DefineLevel02Step02(env, globals);
		}
		
		/// <summary>
		/// LogicalAnd gets QueryClosure14(0). DefineLevel03 defines it once more.
		/// </summary>
		public Flowable DefineLevel02Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LogicalAndSymbol, (Flowable) new QueryClosure14(0, env, globals))).forceAllSolutions();
			return DefineLevel02Step03(env, globals);
		}
		
		/// <summary>
		/// BitOr gets QueryClosure14(1).
		/// </summary>
		public Flowable DefineLevel02Step03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitOrSymbol, (Flowable) new QueryClosure14(1, env, globals))).forceAllSolutions();
			return DefineLevel02Step04(env, globals);
		}
		
		/// <summary>
		/// BitXor gets QueryClosure14(2).
		/// </summary>
		public Flowable DefineLevel02Step04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitXorSymbol, (Flowable) new QueryClosure14(2, env, globals))).forceAllSolutions();
			return DefineLevel02Step05(env, globals);
		}
		
		/// <summary>
		/// BitAnd gets QueryClosure14(3).
		/// </summary>
		public Flowable DefineLevel02Step05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitAndSymbol, (Flowable) new QueryClosure14(3, env, globals))).forceAllSolutions();
			return DefineLevel02Step06(env, globals);
		}
		
		/// <summary>
		/// Equal gets QueryClosure15(0).
		/// </summary>
		public Flowable DefineLevel02Step06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.EqualSymbol, (Flowable) new QueryClosure15(0, env, globals))).forceAllSolutions();
			return DefineLevel02Step07(env, globals);
		}
		
		/// <summary>
		/// NotEqual gets QueryClosure15(1).
		/// </summary>
		public Flowable DefineLevel02Step07(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotEqualSymbol, (Flowable) new QueryClosure15(1, env, globals))).forceAllSolutions();
			return DefineLevel02Step08(env, globals);
		}
		
		/// <summary>
		/// LessThan gets QueryClosure15(2).
		/// </summary>
		public Flowable DefineLevel02Step08(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessThanSymbol, (Flowable) new QueryClosure15(2, env, globals))).forceAllSolutions();
			return DefineLevel02Step09(env, globals);
		}
		
		/// <summary>
		/// GreaterThan gets QueryClosure15(3).
		/// </summary>
		public Flowable DefineLevel02Step09(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterThanSymbol, (Flowable) new QueryClosure15(3, env, globals))).forceAllSolutions();
			return DefineLevel02Step10(env, globals);
		}
		
		/// <summary>
		/// LessOrEqual gets QueryClosure16(0).
		/// </summary>
		public Flowable DefineLevel02Step10(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessOrEqualSymbol, (Flowable) new QueryClosure16(0, env, globals))).forceAllSolutions();
			return DefineLevel02Step11(env, globals);
		}
		
		/// <summary>
		/// GreaterOrEqual gets QueryClosure16(1).
		/// </summary>
		public Flowable DefineLevel02Step11(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterOrEqualSymbol, (Flowable) new QueryClosure16(1, env, globals))).forceAllSolutions();
			return DefineLevel02Step12(env, globals);
		}
		
		/// <summary>
		/// Is gets QueryClosure16(2).
		/// </summary>
		public Flowable DefineLevel02Step12(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.IsSymbol, (Flowable) new QueryClosure16(2, env, globals))).forceAllSolutions();
			return DefineLevel02Step13(env, globals);
		}
		
		/// <summary>
		/// ShiftLeft gets QueryClosure16(3).
		/// </summary>
		public Flowable DefineLevel02Step13(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftLeftSymbol, (Flowable) new QueryClosure16(3, env, globals))).forceAllSolutions();
			return DefineLevel02Step14(env, globals);
		}
		
		/// <summary>
		/// ShiftRight gets QueryClosure17(0), named with its full namespace.
		/// </summary>
		public Flowable DefineLevel02Step14(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftRightSymbol, (Flowable) new Zenletia.Evaluator.Rules.QueryClosure17(0, env, globals))).forceAllSolutions();
			return DefineLevel02Step15(env, globals);
		}
		
		/// <summary>
		/// Add gets QueryClosure17(1).
		/// </summary>
		public Flowable DefineLevel02Step15(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.AddSymbol, (Flowable) new Zenletia.Evaluator.Rules.QueryClosure17(1, env, globals))).forceAllSolutions();
			return DefineLevel02Step16(env, globals);
		}
		
		/// <summary>
		/// Subtract gets QueryClosure17(2).
		/// </summary>
		public Flowable DefineLevel02Step16(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.SubtractSymbol, (Flowable) new Zenletia.Evaluator.Rules.QueryClosure17(2, env, globals))).forceAllSolutions();
			return DefineLevel02Step17(env, globals);
		}
		
		/// <summary>
		/// Multiply gets QueryClosure17(3).
		/// </summary>
		public Flowable DefineLevel02Step17(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.MultiplySymbol, (Flowable) new Zenletia.Evaluator.Rules.QueryClosure17(3, env, globals))).forceAllSolutions();
			return DefineLevel02Step18(env, globals);
		}
		
		/// <summary>
		/// Divide gets FlowStage46(0).
		/// </summary>
		public Flowable DefineLevel02Step18(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DivideSymbol, (Flowable) new FlowStage46(0, env, globals))).forceAllSolutions();
			return DefineLevel02Step19(env, globals);
		}
		
		/// <summary>
		/// Modulo gets FlowStage46(1).
		/// </summary>
		public Flowable DefineLevel02Step19(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ModuloSymbol, (Flowable) new FlowStage46(1, env, globals))).forceAllSolutions();
			return DefineLevel02Step20(env, globals);
		}
		
		/// <summary>
		/// Not gets FlowStage46(2).
		/// </summary>
		public Flowable DefineLevel02Step20(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) new FlowStage46(2, env, globals))).forceAllSolutions();
			return DefineLevel02Step21(env, globals);
		}
		
		/// <summary>
		/// PreIncrement gets FlowStage46(3).
		/// </summary>
		public Flowable DefineLevel02Step21(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) new FlowStage46(3, env, globals))).forceAllSolutions();
			return DefineLevel02Step22(env, globals);
		}
		
		/// <summary>
		/// PreDecrement gets QueryClosure18(0).
		/// </summary>
		public Flowable DefineLevel02Step22(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) new QueryClosure18(0, env, globals))).forceAllSolutions();
			return DefineLevel02Step23(env, globals);
		}
		
		/// <summary>
		/// Cast gets QueryClosure18(1).
		/// </summary>
		public Flowable DefineLevel02Step23(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) new QueryClosure18(1, env, globals))).forceAllSolutions();
			return DefineLevel02Step24(env, globals);
		}
		
		/// <summary>
		/// Dot gets QueryClosure18(2).
		/// </summary>
		public Flowable DefineLevel02Step24(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new QueryClosure18(2, env, globals))).forceAllSolutions();
			return DefineLevel02Step25(env, globals);
		}
		
		/// <summary>
		/// PostIncrement gets QueryClosure18(3), and PostDecrement's QueryClosure19(0) is returned.
		/// QueryClosure19 resumes at index 1 in DefineLevel03.
		/// </summary>
		public Flowable DefineLevel02Step25(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new QueryClosure18(3, env, globals))).forceAllSolutions();
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new QueryClosure19(0, env, globals));
		}
		
		/// <summary>
		/// Longest chain: 27 definitions from Conditional through PostDecrement, every one later
		/// defined again except Conditional. Conditional gets FlowStage49(0), the only closure
		/// defined for it.
		/// </summary>
		public Flowable DefineLevel01(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ConditionalSymbol, (Flowable) new FlowStage49(0, env, globals))).forceAllSolutions();
			// The chain is 26 steps deep here, so the final Flowable passes back through that many
			// returns before initialize forces it.
			return DefineLevel01Step02(env, globals);
		}
		
		/// <summary>
		/// LogicalOr gets FlowStage49(1). DefineLevel02 defines it again.
		/// </summary>
		public Flowable DefineLevel01Step02(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LogicalOrSymbol, (Flowable) new FlowStage49(1, env, globals))).forceAllSolutions();
			return DefineLevel01Step03(env, globals);
		}
		
		/// <summary>
		/// LogicalAnd gets FlowStage49(2).
		/// </summary>
		public Flowable DefineLevel01Step03(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LogicalAndSymbol, (Flowable) new FlowStage49(2, env, globals))).forceAllSolutions();
			return DefineLevel01Step04(env, globals);
		}
		
		/// <summary>
		/// BitOr gets FlowStage49(3).
		/// </summary>
		public Flowable DefineLevel01Step04(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitOrSymbol, (Flowable) new FlowStage49(3, env, globals))).forceAllSolutions();
			return DefineLevel01Step05(env, globals);
		}
		
		/// <summary>
		/// BitXor gets FlowStage50(0).
		/// </summary>
		public Flowable DefineLevel01Step05(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitXorSymbol, (Flowable) new FlowStage50(0, env, globals))).forceAllSolutions();
			return DefineLevel01Step06(env, globals);
		}
		
		/// <summary>
		/// BitAnd gets FlowStage50(1).
		/// </summary>
		public Flowable DefineLevel01Step06(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.BitAndSymbol, (Flowable) new FlowStage50(1, env, globals))).forceAllSolutions();
			return DefineLevel01Step07(env, globals);
		}
		
		/// <summary>
		/// Equal gets FlowStage50(2).
		/// </summary>
		public Flowable DefineLevel01Step07(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.EqualSymbol, (Flowable) new FlowStage50(2, env, globals))).forceAllSolutions();
			return DefineLevel01Step08(env, globals);
		}
		
		/// <summary>
		/// NotEqual gets FlowStage50(3).
		/// </summary>
		public Flowable DefineLevel01Step08(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotEqualSymbol, (Flowable) new FlowStage50(3, env, globals))).forceAllSolutions();
			return DefineLevel01Step09(env, globals);
		}
		
		/// <summary>
		/// LessThan gets FlowStage51(0).
		/// </summary>
		public Flowable DefineLevel01Step09(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessThanSymbol, (Flowable) new FlowStage51(0, env, globals))).forceAllSolutions();
			return DefineLevel01Step10(env, globals);
		}
		
		/// <summary>
		/// GreaterThan gets FlowStage51(1).
		/// </summary>
		public Flowable DefineLevel01Step10(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterThanSymbol, (Flowable) new FlowStage51(1, env, globals))).forceAllSolutions();
			return DefineLevel01Step11(env, globals);
		}
		
		/// <summary>
		/// LessOrEqual gets FlowStage51(2).
		/// </summary>
		public Flowable DefineLevel01Step11(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.LessOrEqualSymbol, (Flowable) new FlowStage51(2, env, globals))).forceAllSolutions();
			return DefineLevel01Step12(env, globals);
		}
		
		/// <summary>
		/// GreaterOrEqual gets FlowStage51(3).
		/// </summary>
		public Flowable DefineLevel01Step12(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.GreaterOrEqualSymbol, (Flowable) new FlowStage51(3, env, globals))).forceAllSolutions();
			return DefineLevel01Step13(env, globals);
		}
		
		/// <summary>
		/// Is gets FlowStage52(0).
		/// </summary>
		public Flowable DefineLevel01Step13(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.IsSymbol, (Flowable) new FlowStage52(0, env, globals))).forceAllSolutions();
			return DefineLevel01Step14(env, globals);
		}
		
		/// <summary>
		/// ShiftLeft gets FlowStage52(1).
		/// </summary>
		public Flowable DefineLevel01Step14(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftLeftSymbol, (Flowable) new FlowStage52(1, env, globals))).forceAllSolutions();
			return DefineLevel01Step15(env, globals);
		}
		
		/// <summary>
		/// ShiftRight gets FlowStage52(2).
		/// </summary>
		public Flowable DefineLevel01Step15(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ShiftRightSymbol, (Flowable) new FlowStage52(2, env, globals))).forceAllSolutions();
			return DefineLevel01Step16(env, globals);
		}
		
		/// <summary>
		/// Add gets FlowStage52(3).
		/// </summary>
		public Flowable DefineLevel01Step16(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.AddSymbol, (Flowable) new FlowStage52(3, env, globals))).forceAllSolutions();
			return DefineLevel01Step17(env, globals);
		}
		
		/// <summary>
		/// Subtract gets RuleClosure(0), which is a different class from RuleClosure2 through
		/// RuleClosure5.
		/// </summary>
		public Flowable DefineLevel01Step17(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.SubtractSymbol, (Flowable) new RuleClosure(0, env, globals))).forceAllSolutions();
			return DefineLevel01Step18(env, globals);
		}
		
		/// <summary>
		/// Multiply gets RuleClosure(1).
		/// </summary>
		public Flowable DefineLevel01Step18(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.MultiplySymbol, (Flowable) new RuleClosure(1, env, globals))).forceAllSolutions();
			return DefineLevel01Step19(env, globals);
		}
		
		/// <summary>
		/// Divide gets RuleClosure(2).
		/// </summary>
		public Flowable DefineLevel01Step19(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DivideSymbol, (Flowable) new RuleClosure(2, env, globals))).forceAllSolutions();
			return DefineLevel01Step20(env, globals);
		}
		
		/// <summary>
		/// Modulo gets RuleClosure(3).
		/// </summary>
		public Flowable DefineLevel01Step20(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.ModuloSymbol, (Flowable) new RuleClosure(3, env, globals))).forceAllSolutions();
			return DefineLevel01Step21(env, globals);
		}
		
		/// <summary>
		/// Not gets PatternClosure(0).
		/// </summary>
		public Flowable DefineLevel01Step21(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.NotSymbol, (Flowable) new PatternClosure(0, env, globals))).forceAllSolutions();
			return DefineLevel01Step22(env, globals);
		}
		
		/// <summary>
		/// PreIncrement gets PatternClosure(1).
		/// </summary>
		public Flowable DefineLevel01Step22(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreIncrementSymbol, (Flowable) new PatternClosure(1, env, globals))).forceAllSolutions();
			return DefineLevel01Step23(env, globals);
		}
		
		/// <summary>
		/// PreDecrement gets PatternClosure(2).
		/// </summary>
		public Flowable DefineLevel01Step23(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PreDecrementSymbol, (Flowable) new PatternClosure(2, env, globals))).forceAllSolutions();
			return DefineLevel01Step24(env, globals);
		}
		
		/// <summary>
		/// Cast gets PatternClosure(3).
		/// </summary>
		public Flowable DefineLevel01Step24(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.CastSymbol, (Flowable) new PatternClosure(3, env, globals))).forceAllSolutions();
			return DefineLevel01Step25(env, globals);
		}
		
		/// <summary>
		/// Dot gets RuleClosure2(0), through the namespace alias.
		/// </summary>
		public Flowable DefineLevel01Step25(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.DotSymbol, (Flowable) new RuleClosure2(0, env, globals))).forceAllSolutions();
			return DefineLevel01Step26(env, globals);
		}
		
		/// <summary>
		/// PostIncrement gets RuleClosure2(1), and PostDecrement's RuleClosure2(2) is returned.
		/// RuleClosure2(3) starts DefineLevel02.
		/// </summary>
		public Flowable DefineLevel01Step26(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(OperatorSymbols.PostIncrementSymbol, (Flowable) new RuleClosure2(1, env, globals))).forceAllSolutions();
			// Returned unforced, like every chain's last definition, and forced when initialize
			// calls forceAllSolutions on DefineLevel01's result.
			return env.defineVariable(OperatorSymbols.PostDecrementSymbol, (Flowable) new RuleClosure2(2, env, globals));
		}
	}
}
