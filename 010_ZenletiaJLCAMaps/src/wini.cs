/*
 * Three closures that rewrite a matched source expression into a dot access on the Win32 API class
 * name. Each apply binds its arguments under SourceSymbols.Expression. Its run method then tries a
 * match method and, failing that, a fallback method, both starting from the empty PairFrame. A
 * match adjoins the frame to the environment and builds the replacement, a fallback match yields
 * Compound.nil, and no match yields Globals.FALSE. Every replacement first registers SuppWini
 * through AddWin32Api. The two callback closures match only a dot expression with exactly two
 * operands, and they remove its left operand from the source.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.JLCA.Maps.Win32Symbols;

namespace Zenletia.JLCA.Maps
{
	
	/// <summary>
	/// Maps wini itself to ClassName.WiniName; its match and fallback methods add no checks of
	/// their own.
	/// </summary>
	public class com_ms_win32_wini:ClosureAtom
	{
		public com_ms_win32_wini(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment envl = null;
			envl = MUtils.mmpat(SourceSymbols.Expression, args, env);
			return Run(envl, globals);
		}
		public Flowable Run(Environment env, Globals globals)
		{
			Sexp exprl = env.lookupVariable(SourceSymbols.Expression).getHead();
			Flowable cframel = null;
			// Both tests compare against the empty stream. MatchFrame returns the frame it is
			// given, so which branch runs depends only on how PairFrame.nil compares with it.
			if ((cframel = MatchFrame(exprl, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The head of the returned stream is the matched frame; adjoining it makes its
				// bindings visible to the lookups in ApplyResult.
				env = env.adjoin((Frame)cframel.getHead());
				return ApplyResult(env, globals);
			}
			else if ((cframel = FallbackFrame(exprl, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframel.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable FallbackFrame(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
		public Flowable ApplyResult(Environment env, Globals globals)
		{
			// The registration is forced through all its solutions so that it takes effect before
			// the replacement is built; its stream is then discarded.
			env.lookupVariable(SourceSymbols.AddWin32Api).apply(env.lookupVariable(SourceSymbols.SuppWini).cross(Compound.consFunc, Compound.nil),
			                                                null, globals).forceAllSolutions();
			// DotPlaceholder gets two arguments: IdPlaceholder applied to the name from
			// GetWin32ApiClassName, then WiniName, giving ClassName.WiniName.
			return env.lookupVariable(SourceSymbols.DotPlaceholder).apply
				(env.lookupVariable(SourceSymbols.IdPlaceholder).apply(env.lookupVariable(SourceSymbols.GetWin32ApiClassName)
				 .apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
				 null, globals).cross(Compound.consFunc, SexpConstants.WiniName.cross(Compound.consFunc, Compound.nil)),
				 null, globals);
		}
		public Flowable MatchFrame(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
	}
	
	/// <summary>
	/// Follows the same flow as com_ms_win32_wini, but matches only a two-operand dot expression
	/// and yields ClassName.ChildrenCallbackName.
	/// </summary>
	public class com_ms_win32_wini_I_CHILDRENCALLBACK:ClosureAtom
	{
		public com_ms_win32_wini_I_CHILDRENCALLBACK(Environment env):base(env){}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment envl = null;
			envl = MUtils.mmpat(SourceSymbols.Expression, args, env);
			return RunChildren(envl, globals);
		}
		public Flowable RunChildren(Environment env, Globals globals)
		{
			Sexp exprl = env.lookupVariable(SourceSymbols.Expression).getHead();
			Flowable cframel = null;
			if ((cframel = MatchChildren(exprl, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframel.getHead());
				return FinishChildren(env, globals);
			}
			else if ((cframel = ChildFallbackFrame(exprl, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframel.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable ChildFallbackFrame(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
		public Flowable FinishChildren(Environment env, Globals globals)
		{
			env.lookupVariable(SourceSymbols.AddWin32Api).apply(env.lookupVariable(SourceSymbols.SuppWini).cross(Compound.consFunc, Compound.nil),
			                                                null, globals).forceAllSolutions();
			// SymbolA is bound only after MatchChildren succeeds, so this removes the left operand
			// of the matched dot from the source before the replacement is returned.
			env.lookupVariable(SourceSymbols.RemoveSourceExpression).apply(env.lookupVariable(SourceSymbols.SymbolA).cross(Compound.consFunc, Compound.nil),
			                                                null, globals).forceAllSolutions();
			return env.lookupVariable(SourceSymbols.DotPlaceholder).apply
				(env.lookupVariable(SourceSymbols.IdPlaceholder).apply(env.lookupVariable(SourceSymbols.GetWin32ApiClassName)
				 .apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
				 null, globals).cross(Compound.consFunc, SexpConstants.ChildrenCallbackName.cross(Compound.consFunc, Compound.nil)),
				 null, globals);
		}
		public Flowable MatchChildren(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless the expression applies DotOperator;
			// otherwise the cdr of what it returns holds the operands.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SourceSymbols.DotOperator)) != null)
				return BindChildBindings(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable BindChildBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required. For operands (x y), SymbolA is bound to x and
			// SymbolB to y, while one or three operands yield the empty stream and so no match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SourceSymbols.SymbolA, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SourceSymbols.SymbolB, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Identical to the children callback except that ImageCallbackName is placed after the dot.
	/// </summary>
	public class com_ms_win32_wini_I_IMAGECALLBACK:ClosureAtom
	{
		public com_ms_win32_wini_I_IMAGECALLBACK(Environment env):base(env){}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment envl = null;
			envl = MUtils.mmpat(SourceSymbols.Expression, args, env);
			return RunImage(envl, globals);
		}
		public Flowable RunImage(Environment env, Globals globals)
		{
			Sexp exprl = env.lookupVariable(SourceSymbols.Expression).getHead();
			Flowable cframel = null;
			if ((cframel = MatchImage(exprl, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframel.getHead());
				return FinishImage(env, globals);
			}
			else if ((cframel = ImageFallbackFrame(exprl, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframel.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable ImageFallbackFrame(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
		public Flowable FinishImage(Environment env, Globals globals)
		{
			env.lookupVariable(SourceSymbols.AddWin32Api).apply(env.lookupVariable(SourceSymbols.SuppWini).cross(Compound.consFunc, Compound.nil),
			                                                null, globals).forceAllSolutions();
			// As in FinishChildren, the matched left operand is removed before the replacement is
			// built.
			env.lookupVariable(SourceSymbols.RemoveSourceExpression).apply(env.lookupVariable(SourceSymbols.SymbolA).cross(Compound.consFunc, Compound.nil),
			                                                null, globals).forceAllSolutions();
			return env.lookupVariable(SourceSymbols.DotPlaceholder).apply
				(env.lookupVariable(SourceSymbols.IdPlaceholder).apply(env.lookupVariable(SourceSymbols.GetWin32ApiClassName)
				 .apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
				 null, globals).cross(Compound.consFunc, SexpConstants.ImageCallbackName.cross(Compound.consFunc, Compound.nil)),
				 null, globals);
		}
		public Flowable MatchImage(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SourceSymbols.DotOperator)) != null)
				return BindImageBindings(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the same two-operand rule as BindChildBindings, binding SymbolA and SymbolB in
		/// order.
		/// </summary>
		public Flowable BindImageBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SourceSymbols.SymbolA, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SourceSymbols.SymbolB, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
