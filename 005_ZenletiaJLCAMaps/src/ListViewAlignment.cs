/*
 * Implements three closure atoms that rewrite an expression taken from their call arguments. Each
 * apply binds the arguments to the expression symbol with MUtils.mmpat over the captured
 * environment, then matches the head of that value against two matchers in turn. If the first
 * matcher succeeds, it adjoins the match frame and builds a replacement by applying functions
 * looked up in the environment. If only the second succeeds, it returns Compound.nil, and if
 * neither does, it returns Globals.FALSE. A matcher fails by returning KStream.theEmptyStream and
 * succeeds by returning a frame of bindings.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps.AtomTables;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Summary description for ListViewAlignment.
	/// </summary>
	public class com_ms_wfc_ui_ListViewAlignment: ClosureAtom
	{
		public com_ms_wfc_ui_ListViewAlignment(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// Binds the whole argument list to the expression symbol so the body can look it up by
			// that symbol.
			env =  MUtils.mmpat(MapSymbols.ExpressionSymbol, args, this.env);
		    return EvaluateAlignmentBody(env, globals);
		}
		/// <summary>
		/// Returns the id function applied to a list holding ListViewAlignmentTypeAtom when
		/// MatchHead succeeds, Compound.nil when only MatchTail succeeds, and Globals.FALSE
		/// otherwise.
		/// </summary>
		public Flowable EvaluateAlignmentBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(MapSymbols.ExpressionSymbol).getHead();
			Flowable id = null;
			Frame cframe = PairFrame.nil;
			// MatchHead returns the frame it is given without inspecting the expression, so this
			// test depends only on how PairFrame.nil compares with the empty stream.
			if((id = MatchHead(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The matcher result is read through getHead, so its first element must be the
				// frame of bindings.
				env = env.adjoin(((Frame)id.getHead()));
				return env.lookupVariable(MapSymbols.IdSymbol).apply(
					((Sexp)AtomConstants.ListViewAlignmentTypeAtom).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
			}
			else
				if((id = MatchTail(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)id.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Both matchers return their frame argument unchanged and ignore the expression,
		/// environment and globals.
		/// </summary>
		public Flowable MatchHead(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		    return cframe;
		}
		public Flowable MatchTail(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		    return cframe;
		}

	}

	/// <summary>
	/// Summary description for ListViewAlignment.
	/// </summary>
	public class com_ms_wfc_ui_ListViewAlignment_LEFT: ClosureAtom
	{
		public com_ms_wfc_ui_ListViewAlignment_LEFT(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env =  MUtils.mmpat(MapSymbols.ExpressionSymbol, args, this.env);
		    return EvaluateLeftBody(env, globals);
		}
		/// <summary>
		/// The $. pattern is tried first, and MatchLeftSource, which returns its frame unchanged,
		/// is tried only if that pattern fails.
		/// </summary>
		public Flowable EvaluateLeftBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(MapSymbols.ExpressionSymbol).getHead();
			Flowable id0 = null;
			Frame cframe = PairFrame.nil;
			if((id0 = MatchLeftPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes the A and B bindings made by BindLeftArguments visible
				// to ExecuteAlignment.
				env = env.adjoin(((Frame)id0.getHead()));
				return ExecuteAlignment(env, globals);
			}
			else
				if((id0 = MatchLeftSource(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)id0.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable MatchLeftSource(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		    return cframe;
		}

		/// <summary>
		/// Forces every solution of two calls made for their effects, removing the source of A and
		/// then adding pre-stats, before it builds and returns the cast expression.
		/// </summary>
		public Flowable ExecuteAlignment(Environment env, Globals globals)
		{
			env.lookupVariable(MapSymbols.RemoveSourceExpressionSymbol).apply(
				env.lookupVariable(MapSymbols.ASymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), 
				null, 
				globals).forceAllSolutions();
			env.lookupVariable(MapSymbols.MapsAddPreStatsSymbol).apply(
				Compound.nil, 
				null, 
				globals).forceAllSolutions();
			// Builds cast(integer(), e), where e is four nested dot calls that start from
			// id(SystemAtom) and add WindowsAtom, FormsAtom, ListViewAlignmentAtom and LeftAtom in
			// that order.
			return env.lookupVariable(MapSymbols.MapCastSymbol).apply(
				env.lookupVariable(MapSymbols.IntegerSymbol).apply(
					Compound.nil, 
					null, 
					globals).cross((InternalFunction)Compound.consFunc, 
					env.lookupVariable(MapSymbols.DotSymbol).apply(
						env.lookupVariable(MapSymbols.DotSymbol).apply(
							env.lookupVariable(MapSymbols.DotSymbol).apply(
								env.lookupVariable(MapSymbols.DotSymbol).apply(
									env.lookupVariable(MapSymbols.IdSymbol).apply(
										((Sexp)AtomConstants.SystemAtom).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), 
										null, 
										globals).cross((InternalFunction)Compound.consFunc,((Sexp)AtomConstants.WindowsAtom).cross((InternalFunction)Compound.consFunc, Compound.nil)), 
									null, 
									globals).cross((InternalFunction)Compound.consFunc, ((Sexp)AtomConstants.FormsAtom).cross((InternalFunction)Compound.consFunc, Compound.nil)), 
								null, 
								globals).cross((InternalFunction)Compound.consFunc, ((Sexp)AtomConstants.ListViewAlignmentAtom).cross((InternalFunction)Compound.consFunc, Compound.nil)), 
							null, 
							globals).cross((InternalFunction)Compound.consFunc, ((Sexp)AtomConstants.LeftAtom).cross((InternalFunction)Compound.consFunc, Compound.nil)), 
						null, 
						globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), 
					null, 
					globals);
		}

		public Flowable MatchLeftPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check means the expression is not headed by the $.
			// symbol, and the match fails. Otherwise the cdr after the functor is the operand
			// list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.DollarDotSymbol)) != null)
				return BindLeftArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for exactly two operands. For ($. x y), it binds A to x and B to y and
		/// returns the extended frame. One operand or three operands yield the empty stream.
		/// </summary>
		public Flowable BindLeftArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if(exp.Length() == 2)
		    {
        		cframe = cframe.addBinding(new Binding(MapSymbols.ASymbol, (Flowable)exp.car));
        		exp = exp.cdr;
        		cframe = cframe.addBinding(new Binding(MapSymbols.BSymbol, (Flowable)exp.car));
        		exp = exp.cdr;
        		return cframe;
        	}
        	else
        		return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Summary description for ListViewAlignment.
	/// </summary>
	public class com_ms_wfc_ui_ListViewAlignment_ListViewAlignment: ClosureAtom
	{
		public com_ms_wfc_ui_ListViewAlignment_ListViewAlignment(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env =  MUtils.mmpat(MapSymbols.ExpressionSymbol, args, this.env);
		    return EvaluateAlignmentValueBody(env, globals);
		}
		/// <summary>
		/// Returns new applied to call(currentClass(), param()) when the $call pattern matches.
		/// Otherwise it falls back to MatchValueSource and Compound.nil, or to Globals.FALSE.
		/// </summary>
		public Flowable EvaluateAlignmentValueBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(MapSymbols.ExpressionSymbol).getHead();
			Flowable id0 = null;
			Frame cframe = PairFrame.nil;
			if((id0 = MatchAlignmentPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)id0.getHead()));
				// The B binding from the match is not read in this branch. The result is built
				// only from the current-class and param lookups.
				return env.lookupVariable(MapSymbols.NewSymbol).apply(
					env.lookupVariable(MapSymbols.CallSymbol).apply(
						env.lookupVariable(MapSymbols.CurrentClassSymbol).apply(
							Compound.nil, 
							null, 
							globals).cross((InternalFunction)Compound.consFunc, 
							env.lookupVariable(MapSymbols.ParamSymbol).apply(
								Compound.nil, 
								null, 
								globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), 
						null, 
						globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), 
					null, 
					globals);
			}
			else
				if((id0 = MatchValueSource(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)id0.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable MatchValueSource(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		    return cframe;
		}

		public Flowable MatchAlignmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only expressions whose functor is the $call symbol go on to BindAlignmentArgument,
			// which receives the operands after the functor.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.DollarCallSymbol)) != null)
				return BindAlignmentArgument(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds B only for a single-element operand list. ($call y) binds B to y, while ($call)
		/// and ($call y z) yield the empty stream.
		/// </summary>
		public Flowable BindAlignmentArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.BSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

	}
}
