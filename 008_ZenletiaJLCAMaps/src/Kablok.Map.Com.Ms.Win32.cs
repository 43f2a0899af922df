/*
 * Three closure atoms rewrite a two-operand functor call into a call to a Build function, and they
 * differ only in the MEMORYSTATUS constant they pass. In each one, apply matches the incoming
 * arguments against Variables.Arguments, then Evaluate checks the expression's functor and binds
 * its two operands to Target and Field. On a match, Rewrite runs Initialize on Context, forcing
 * all its solutions. It then hands Build the converted Target together with the class's constant.
 * If the pattern fails, Evaluate tries MatchDefault and otherwise returns Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using Variables = Zenletia.JLCA.Maps.ComMsWin32Symbols.Variables;
using Constants = Zenletia.JLCA.Maps.ComMsWin32Symbols.Constants;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure whose rewrite passes Constants.TotalPageFile to Build.
	/// </summary>
	public class com_ms_win32_MEMORYSTATUS_dwTotalPageFile : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// The environment goes to the base ClosureAtom, and apply later uses it as env when
		/// matching arguments.
		/// </summary>
		public com_ms_win32_MEMORYSTATUS_dwTotalPageFile(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			// mmpat matches args against Variables.Arguments and gives the environment from which
			// Evaluate reads the expression back.
			matched = MUtils.mmpat(Variables.Arguments, args, env);
			return Evaluate(matched, globals);
			
		}
		
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the head of the Arguments binding is matched, so later values in that stream
			// are not examined.
			Sexp expr = (Sexp) env.lookupVariable(Variables.Arguments).getHead();
			Flowable exp = null;
			Frame cframe = PairFrame.nil;
			// Any result other than the empty stream counts as a match, and its head is adjoined
			// as a frame so that Rewrite can look up Target and Field.
			if ((exp = MatchPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) exp.getHead());
				return Rewrite(env, globals);
			}
			else if ((exp = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) exp.getHead());
				return Compound.nil;
			}
			// Reached only when both matchers return the empty stream.
			return Globals.FALSE;
		}
		
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Performs no check on expr and returns the supplied frame unchanged.
			return cframe;
		}
		
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Initialize gets Context as its single-element argument list, and forceAllSolutions
			// drives every solution before Convert and Build are called; the value it returns is
			// discarded.
			env.lookupVariable(Variables.Initialize).apply(env.lookupVariable(Variables.Context).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			
			// Target is converted first, and the result is crossed with cons onto the one-element
			// list holding Constants.TotalPageFile, so Build's argument list is the converted
			// Target followed by the constant.
			return env.lookupVariable(Variables.Build).apply(env.lookupVariable(Variables.Convert).apply(env.lookupVariable(Variables.Target).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Constants.TotalPageFile).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			
		}
		
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp does not carry Variables.Functor;
			// otherwise the cdr of the returned compound is the operand list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Variables.Functor)) != null)
			{
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required: for (f a b) the cdr (a b) binds Target to a and
			// Field to b, while (f a) or (f a b c) yield the empty stream and no rewrite.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Variables.Target, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Variables.Field, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Same matching flow as the page-file closure, but its rewrite passes Constants.TotalPhys to
	/// Build.
	/// </summary>
	public class com_ms_win32_MEMORYSTATUS_dwTotalPhys : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public com_ms_win32_MEMORYSTATUS_dwTotalPhys(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(Variables.Arguments, args, env);
			return Evaluate(matched, globals);
			
		}
		
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp expr = (Sexp) env.lookupVariable(Variables.Arguments).getHead();
			Flowable exp = null;
			Frame cframe = PairFrame.nil;
			// A successful pattern match takes priority, and MatchDefault is consulted only after
			// it fails.
			if ((exp = MatchPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) exp.getHead());
				return Rewrite(env, globals);
			}
			else if ((exp = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) exp.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Initialize runs to completion first, as in the other classes, before the Build call
			// below.
			env.lookupVariable(Variables.Initialize).apply(env.lookupVariable(Variables.Context).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			
			// Build receives the converted Target followed by Constants.TotalPhys.
			return env.lookupVariable(Variables.Build).apply(env.lookupVariable(Variables.Convert).apply(env.lookupVariable(Variables.Target).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Constants.TotalPhys).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			
		}
		
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Variables.Functor)) != null)
			{
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any operand count other than two fails the pattern here too.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Variables.Target, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Variables.Field, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Third variant, with identical matching, whose rewrite supplies Constants.TotalVirtual.
	/// </summary>
	public class com_ms_win32_MEMORYSTATUS_dwTotalVirtual : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public com_ms_win32_MEMORYSTATUS_dwTotalVirtual(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(Variables.Arguments, args, env);
			return Evaluate(matched, globals);
			
		}
		
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp expr = (Sexp) env.lookupVariable(Variables.Arguments).getHead();
			Flowable exp = null;
			Frame cframe = PairFrame.nil;
			// The frame returned by BindArguments is what gets adjoined below, so Target and Field
			// become visible to Rewrite.
			if ((exp = MatchPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) exp.getHead());
				return Rewrite(env, globals);
			}
			else if ((exp = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) exp.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable Rewrite(Environment env, Globals globals)
		{
			env.lookupVariable(Variables.Initialize).apply(env.lookupVariable(Variables.Context).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			
			// Build is given the converted Target and then Constants.TotalVirtual, after
			// Initialize's solutions have all been forced.
			return env.lookupVariable(Variables.Build).apply(env.lookupVariable(Variables.Convert).apply(env.lookupVariable(Variables.Target).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Constants.TotalVirtual).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			
		}
		
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means the expression is not this functor's call, so
			// the empty stream is returned.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Variables.Functor)) != null)
			{
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With two operands, the first binds to Target and the second to Field; any other
			// count gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Variables.Target, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Variables.Field, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
