using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using kPrologConstants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// This class is the closure of the java.io.Writer.Writer's pattern of patterns.
	/// </summary>
	public class java_io_Writer_Writer : ClosureAtom
	{
		/// <summary>
		/// Contructor of the class.
		/// </summary>
		/// <param name="env">The language's environment</param>
		public java_io_Writer_Writer(Environment env) : base(env)
		{
			// no-op
		}
		/// <summary>
		/// This method applies java.io.Writer.Writer's closure.
		/// </summary>
		/// <param name="args">The current function's arguments</param>
		/// <param name="exp">The expression from the continuation</param>
		/// <param name="globals">Global data structure wrapper (i.e. trail, VM, etc.)</param>
		/// <returns>The result of invoking this closure</returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchFrame = null;
			// The incoming arguments are matched against the pattern variable z126721. z128969
			// reads that same variable back from the resulting environment, so both places must
			// use the same constant.
			matchFrame = MUtils.mmpat(kPrologConstants.z126721, args, env);
			return z128969(matchFrame, globals);
		}
	
		/// <summary>
		/// This method implements a mmpattern
		/// </summary>
		/// <param name="env">The current language environment</param>
		/// <param name="globals">Global data structure wrapper (i.e. trail, VM, etc.)</param>
		/// <returns>The cframe resulting from the execution of this pattern</returns>
		public Flowable z128969(Environment env, Globals globals)
		{
			// Only the head of the matched value is examined. Any further solutions bound to the
			// variable are ignored.
			Sexp quasiarg1 = env.lookupVariable(kPrologConstants.z126721).getHead();
			Flowable solutions = null;
			// Each alternative starts from the empty frame. Bindings made by an alternative that
			// fails are never seen by the next one.
			Frame cframe = PairFrame.nil;
			// if a match then deal with 'let' argument possibility
			if((solutions = z128971(quasiarg1, cframe, env, globals)) != KStream.theEmptyStream)
			{
			// Only the first solution of the first matching alternative is used. The two-argument
			// form is tried first, then the one-argument form, then the fallback.
			env = env.adjoin((Frame)solutions.getHead());
			return m28972(env, globals);
			}
			// if a match then deal with 'let' argument possibility
			else if((solutions = z128975(quasiarg1, cframe, env, globals)) != KStream.theEmptyStream)
			{
			// The one-argument form builds the same result as m28972. It skips the post-processing
			// calls there, because no m26802 value was bound.
			env = env.adjoin((Frame)solutions.getHead());
			return env.lookupVariable(kPrologConstants.m27142).apply(env.lookupVariable(kPrologConstants.z126769).apply(env.lookupVariable(kPrologConstants.z127147).apply(Compound.nil,null,globals).cross(Compound.consFunc, env.lookupVariable(kPrologConstants.m26772).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil),null,globals);
			}

			// if a match then deal with the last parameter of the pattern
			else if((solutions = m28976(quasiarg1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
			// m28976 returns the frame it is given, so reaching this branch depends only on how
			// that frame compares to the empty stream.
			env = env.adjoin((Frame)solutions.getHead());
			return Compound.nil;
			}

			// otherwise fail
			else
				return Globals.FALSE;
		}
	
		/// <summary>
		/// This function is asserted from the last mmpattern parameter missing.
		/// Match [m] argument [:001] java.io.Writer.Writer:95:36, and generate a
		/// [true] binding if needed.
		/// </summary>
		/// <param name="expr">The expression pending match in sequential order</param>
		/// <param name="cframe">The current last parameter of the pattern</param>
		/// <param name="env">The current language environment</param>
		/// <param name="globals">Global data structure wrapper (i.e. trail, VM, etc.)</param>
		/// <returns>The cframe extended accordingly.</returns>
		public Flowable m28976(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			//no-op
			return cframe;

		}
	
		/// <summary>
		/// This function is asserted from the let pattern subargument.
		/// </summary>
		/// <param name="exp">The matching expression in the pattern</param>
		/// <param name="cframe">The current last parameter of the pattern</param>
		/// <param name="env">The current language environment</param>
		/// <param name="globals">Global data structure wrapper (i.e. trail, VM, etc.)</param>
		/// <returns>The result of attempting this matching expression</returns>
		public Flowable z128975(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// This checks the same functor m26748 as z128971. The two differ only in the arity
			// that m28974 and m28970 accept.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, kPrologConstants.m26748)) != null)
				return m28974(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;

		}
	
		/// <summary>
		/// This function is asserted from the let pattern subargument.
		/// </summary>
		/// <param name="exp">The matching expression in the pattern</param>
		/// <param name="cframe">The current last parameter of the pattern</param>
		/// <param name="env">The current language environment</param>
		/// <param name="globals">Global data structure wrapper (i.e. trail, VM, etc.)</param>
		/// <returns>The result of attempting this matching expression</returns>
		public Flowable m28974(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required, meaning a non-empty list whose tail is empty.
			// Lists of zero or two or more elements yield the empty stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// The single argument is bound under m26742, the name the two-argument form uses
				// for its first argument. Later lookups therefore see it under one name in either
				// form.
				cframe = cframe.addBinding(new Binding(kPrologConstants.m26742, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;

		}
	
		/// <summary>
		/// This function is asserted from the pattern letlist1, and it processes
		/// things like newly forms (e.g. Item.new) and post-processing functions
		/// like Item.new setFoo().
		/// Generate letlist1 post-processing functors.
		/// </summary>
		/// <param name="env">The current language environment</param>
		/// <param name="globals">Global data structure wrapper (i.e. trail, VM, etc.)</param>
		public Flowable m28972(Environment env, Globals globals)
		{
			// Both calls run only for their effects; their results are discarded.
			// forceAllSolutions makes every lazily produced solution run before the result below
			// is built, and this order must be kept.
			env.lookupVariable(kPrologConstants.z128973).apply(env.lookupVariable(kPrologConstants.m26802).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(kPrologConstants.z126765).apply(Compound.nil,null,globals).forceAllSolutions();
			// The result nests as m27142 applied to a one-element list. That element is z126769
			// applied to the list of z127147() and m26772(), with both inner calls taking an empty
			// argument list.
			return env.lookupVariable(kPrologConstants.m27142).apply(env.lookupVariable(kPrologConstants.z126769).apply(env.lookupVariable(kPrologConstants.z127147).apply(Compound.nil,null,globals).cross(Compound.consFunc, env.lookupVariable(kPrologConstants.m26772).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil),null,globals);

		}
	
		/// <summary>
		/// This function is asserted from a let pattern subargument.
		/// </summary>
		/// <param name="exp">The matching expression in the pattern</param>
		/// <param name="cframe">The current frame in use</param>
		/// <param name="env">The current language environment</param>
		/// <param name="globals">Global data structure wrapper (i.e. trail, VM, etc.)</param>
		/// <returns>The result of attempting to match this quasi-expression</returns>
		public Flowable z128971(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, kPrologConstants.m26748)) != null)
				return m28970(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;

		}
	
		/// <summary>
		/// This function is asserted from a let pattern subargument.
		/// </summary>
		/// <param name="exp">The matching expression in the pattern</param>
		/// <param name="cframe">The current frame in use</param>
		/// <param name="env">The current language environment</param>
		/// <param name="globals">Global data structure wrapper (i.e. trail, VM, etc.)</param>
		/// <returns>The result of attempting to match this quasi-expression</returns>
		public Flowable m28970(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are accepted. Any other count yields the empty stream, so
			// z128969 goes on to try the one-argument form.
			if(exp.Length() == 2)
			{
				// The first argument is bound to m26742 and the second to m26802. m28972 later
				// passes the m26802 value to z128973 as a one-element list.
				cframe = cframe.addBinding(new Binding(kPrologConstants.m26742, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(kPrologConstants.m26802, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;

		}
	}
}
