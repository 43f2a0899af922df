/*
 * Recognises a call expression shaped like ($call ($dot a b) p1 p2) and builds a replacement call
 * from its parts. SymbolNames supplies the symbols used both as pattern variables and as keys for
 * looking up functions in the evaluation environment. The closure's apply produces bindings for
 * the expression variable, and EvaluateWithBindings then tests the $call shape. CheckDotExpression
 * binds a and b, and a flatmap continuation, dispatched through call with label 0, lets
 * BindParameters add p1 and p2 to the same frame. On a match, ForceSolutions first runs
 * add-win32api for the yieldproc support entry and then builds the new %call form.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps.DdeConstants
{

    /// <summary> 
    /// JLCA translation map.
    /// </summary>
    
    public class SymbolNames
    {
        
        /// <summary>
        /// Pattern variables (a, b, p1, p2, expression) name matched parts, while the remaining
        /// symbols are functors compared against or environment entries looked up at evaluation
        /// time.
        /// </summary>
        public static SymbolAtom LeftOperand;
        public static SymbolAtom DotFunctor;
        public static SymbolAtom CallFunctor;
        public static SymbolAtom GetClassNameSymbol;
        public static SymbolAtom IdSymbol;
        public static SymbolAtom DotCallSymbol;
        public static SymbolAtom SuppWinX;
        public static SymbolAtom AddWin32Api;
        public static SymbolAtom ExpressionSymbol;
        public static SymbolAtom SuppWinZ;
        public static SymbolAtom SuppWndEnumProc;
        public static SymbolAtom SuppWndClass;
        public static SymbolAtom Arrow;
        public static SymbolAtom SuppYieldProc;
        public static SymbolAtom SuppXform;
        public static SymbolAtom SecondParam;
        public static SymbolAtom FirstParam;
        public static SymbolAtom SuppWinY;
        public static SymbolAtom SuppWndClassExI;
        public static SymbolAtom SuppWndClassEx;
        public static SymbolAtom SuppWndClassI;
        public static SymbolAtom ParamCall;
        public static SymbolAtom CallPercent;
        public static SymbolAtom RemoveSourceExpression;
        public static SymbolAtom SecondOperand;
        public static SymbolAtom NewSymbol;
        /// <summary>
        /// Runs once, before the class is first used, so every lookup and functor test below uses
        /// the SymbolAtom objects stored here.
        /// </summary>
        static SymbolNames()
        {
            LeftOperand = SymbolTable.getSymbol("a");
            DotFunctor = SymbolTable.getSymbol("$dot");
            CallFunctor = SymbolTable.getSymbol("$call");
            GetClassNameSymbol = SymbolTable.getSymbol("get-win32api-classname");
            IdSymbol = SymbolTable.getSymbol("%id");
            DotCallSymbol = SymbolTable.getSymbol("%dot");
            SuppWinX = SymbolTable.getSymbol("supp-winx");
            AddWin32Api = SymbolTable.getSymbol("add-win32api");
            ExpressionSymbol = SymbolTable.getSymbol("expression");
            SuppWinZ = SymbolTable.getSymbol("supp-winz");
            SuppWndEnumProc = SymbolTable.getSymbol("supp-wndenumproc");
            SuppWndClass = SymbolTable.getSymbol("supp-wndclass");
            Arrow = SymbolTable.getSymbol("->");
            SuppYieldProc = SymbolTable.getSymbol("supp-yieldproc");
            SuppXform = SymbolTable.getSymbol("supp-xform");
            SecondParam = SymbolTable.getSymbol("p2");
            FirstParam = SymbolTable.getSymbol("p1");
            SuppWinY = SymbolTable.getSymbol("supp-winy");
            SuppWndClassExI = SymbolTable.getSymbol("supp-wndclassex-i");
            SuppWndClassEx = SymbolTable.getSymbol("supp-wndclassex");
            SuppWndClassI = SymbolTable.getSymbol("supp-wndclass-i");
            ParamCall = SymbolTable.getSymbol("%param");
            CallPercent = SymbolTable.getSymbol("%call");
            RemoveSourceExpression = SymbolTable.getSymbol("remove-source-expression");
            SecondOperand = SymbolTable.getSymbol("b");
            NewSymbol = SymbolTable.getSymbol("%new");
        }
    }
}

namespace Zenletia.JLCA.Maps
{
	
	
	/// <summary> JLCA translation map.
	/// 
	/// </summary>
	
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	
	public class com_ms_win32_YIELDPROC_yieldproc:ClosureAtom
	{
		public com_ms_win32_YIELDPROC_yieldproc(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// MUtils.mmpat is given the expression symbol, the argument list and the captured env, and
		/// the environment it returns is where EvaluateWithBindings reads the expression back from.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment bindings = null;
			bindings = MUtils.mmpat(DdeConstants.SymbolNames.ExpressionSymbol, args, env);
			
			return EvaluateWithBindings(bindings, globals);
		}
		
		public Flowable EvaluateWithBindings(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The expression variable's value is treated as a sequence, and only its first element
			// is examined.
			Sexp expr = env.lookupVariable(DdeConstants.SymbolNames.ExpressionSymbol).getHead();
			Flowable result = null;
			// Matching starts from an empty frame, and each bind step returns a new frame with
			// more bindings.
			Frame cframe = PairFrame.nil;
			if ((result = CheckCallExpression(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head of the result stream is adjoined, so only the first successful
				// binding frame feeds ForceSolutions.
				env = env.adjoin((Frame) result.getHead());
				return ForceSolutions(env, globals);
			}
			else if ((result = ResolveFrame(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			// Returned when both the call check and ResolveFrame yield the empty stream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the frame it was given unchanged, so at its call site the fallback branch
		/// compares PairFrame.nil with the empty stream.
		/// </summary>
		public Flowable ResolveFrame(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Flowable ForceSolutions(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Runs before the replacement is built: add-win32api is applied to a one-element list
			// holding the supp-yieldproc value, every solution is forced, and the result is
			// discarded.
			env.lookupVariable(DdeConstants.SymbolNames.AddWin32Api).apply(env.lookupVariable(DdeConstants.SymbolNames.SuppYieldProc).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds (%call (%dot (-> a) yieldproc-atom) (%param (-> p1) (-> p2))), looking up
			// each functor in env and assembling each argument list with cross onto Compound.nil.
			// For example, ($call ($dot w f) x y) gives a=w, p1=x, p2=y.
			return env.lookupVariable(DdeConstants.SymbolNames.CallPercent).apply(env.lookupVariable(DdeConstants.SymbolNames.DotCallSymbol).apply(env.lookupVariable(DdeConstants.SymbolNames.Arrow).apply(env.lookupVariable(DdeConstants.SymbolNames.LeftOperand).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, DdeConstants.WindowAtoms.YieldProcLowerAtom.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(DdeConstants.SymbolNames.ParamCall).apply(env.lookupVariable(DdeConstants.SymbolNames.Arrow).apply(env.lookupVariable(DdeConstants.SymbolNames.FirstParam).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(DdeConstants.SymbolNames.Arrow).apply(env.lookupVariable(DdeConstants.SymbolNames.SecondParam).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable CheckCallExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result means the functor is $call, and its cdr holds the call's arguments
			// without the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, DdeConstants.SymbolNames.CallFunctor)) != null)
			{
				return FlatMapArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FlatMapArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A call with no arguments, such as ($call), cannot match and yields the empty stream.
			if (exp != Compound.nil)
			{
				// The first argument must be a $dot form. The state array order matters because
				// call reads state[0] as the remaining arguments, state[1] as env and state[2] as
				// globals.
				return CheckDotExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindParameters(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments must remain after the $dot target. For remaining (x y), p1=x
			// and p2=y, while one or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(DdeConstants.SymbolNames.FirstParam, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(DdeConstants.SymbolNames.SecondParam, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckDotExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result means the functor is $dot, and the cdr is its operand list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, DdeConstants.SymbolNames.DotFunctor)) != null)
			{
				return BindDotOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindDotOperands(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The $dot form needs exactly two operands. For ($dot w f), a=w and b=f.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(DdeConstants.SymbolNames.LeftOperand, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(DdeConstants.SymbolNames.SecondOperand, exp.car));
				exp = exp.cdr;
				return cframe; ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation entry point for GenericInternalFunction. arg is the frame produced by the
		/// dot step, and any label other than 0 returns null.
		/// </summary>
		override public Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: 
					result = BindParameters((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
			return result;
		}
	}
}
