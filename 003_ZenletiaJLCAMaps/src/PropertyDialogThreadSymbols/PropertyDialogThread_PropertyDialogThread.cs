/*
 * Matches one argument expression against the pattern `($call b p1 p2)` and, on a match, binds b,
 * p1 and p2 and runs the closure bound to `internal-not-map`. The Symbols class supplies the
 * shared symbol atoms that this file and the `run` map use for functor checks, pattern variables
 * and environment lookups. apply binds the argument to `expression`. EvaluateExpression then tries
 * MatchCall first and falls back to MatchAnything, which yields Compound.nil. Every matcher
 * signals failure by returning KStream.theEmptyStream and success by returning the frame of
 * bindings built so far.
 */
using Zenletia.Kablok.Runtime.evaluator;
using  Zenletia.Kablok.Runtime.evaluator.environments;
using  Zenletia.Kablok.Runtime.evaluator.streams;
using  Zenletia.Kablok.Runtime.matcher;

using  Zenletia.Kablok.Runtime.parser;
using  Zenletia.Kablok.Runtime.parser.sexpressions;
using  Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using  Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps.PropertyDialogThreadSymbols
{
	/// <summary>
	/// Each field holds the SymbolAtom that SymbolTable.getSymbol returns for its quoted name. The
	/// matchers in both map classes compare functors against these static atoms and look variables
	/// up by them, so changing a name string changes which expressions match or which binding is
	/// fetched.
	/// </summary>
	public class Symbols
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RedirectNotMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom B = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom A = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalNotMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
	}
}

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// A closure whose apply runs a fixed, ordered set of pattern alternatives against its single
    /// argument, with the environment it was constructed with as the parent scope.
    /// </summary>
    public class com_ms_activeX_PropertyDialogThread_PropertyDialogThread:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_activeX_PropertyDialogThread_PropertyDialogThread(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// The exp argument is not consulted; only args is matched, and the result of
		/// EvaluateExpression is returned unchanged.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			// Binds the argument list to the `expression` pattern variable, producing an
			// environment based on the closure's captured env that EvaluateExpression reads back.
			newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.Expression, args, env);
			return EvaluateExpression(newEnv, globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The bound value is a stream, so getHead takes the actual expression out of it before
			// matching.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each matcher starts from the empty PairFrame.nil. On failure the caller's cframe is
			// not reassigned, so a failed attempt leaves no bindings behind for the next
			// alternative.
			if ((tmp = MatchCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The matcher's frame is adjoined to the environment so that b, p1 and p2 are
				// visible to the closure looked up next.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
				// The `internal-not-map` closure is invoked with no arguments and a null
				// expression; it reads its inputs from the bindings just adjoined rather than from
				// args.
				return env.lookupVariable(Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.InternalNotMap).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else
				if ((tmp = MatchAnything(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnything(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression yields non-null when the expression's functor is `$call`;
			// the result is treated as a Compound whose cdr holds the operands.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.Call)) != null)
				return BindCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Operands are bound positionally, and only an exact count of three succeeds: for
			// `($call x y z)` the cdr is `(x y z)`, which binds b=x, p1=y and p2=z. Two or four
			// operands return the empty stream.
			if (exp.Length() == 3)
			{
				// Each addBinding result is reassigned to cframe, so the returned frame carries
				// all three bindings in the order b, p1, p2.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.B, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.P1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.P2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
