/*
 * Matches the closure's argument against a fixed nested form and, on a match, runs two
 * side-effecting calls and builds a result call from the captured parts. apply binds the argument,
 * and z122155 takes its head and tries m22160. m22160 checks the outer functor and sends the first
 * argument to m22158 and z122157, which match a two-part inner form. The match then continues
 * through flatmap and call (label 0) into m22156, which needs exactly three more arguments. Every
 * matcher adds bindings to one Frame and returns the empty stream on a mismatch; a successful
 * frame is adjoined to the environment before z122161 builds the result.
 */
using System;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Runtime closure object: the environment handed to the constructor goes to the base class,
	/// and apply matches arguments into the environment reached through this.env.
	/// </summary>
	public class com_ms_win32_Ole32_MkParseDisplayName:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_Ole32_MkParseDisplayName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{}
		
		/// <summary>
		/// Binds the whole argument list to Symbols.z118155 in an environment derived from
		/// this.env, then evaluates in that environment; the exp parameter is not used.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.z118155, args, this.env);
			return z122155(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z122155(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first argument is examined; getHead takes it from the bound list, so any
			// further arguments play no part in the match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Symbols.z118155).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			// Matching starts from the empty frame; each matcher reassigns its frame from
			// addBinding and returns it as the success value.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A failed match is recognised by reference comparison with the shared empty-stream
			// object, and any other stream counts as success with its head as the finished binding
			// frame. For example, input shaped (F (G a b) x y z) matches, with F being
			// Symbols.m18188 and G being Symbols.m18176, and it yields a frame holding a, b, x, y
			// and z.
			if ((object)(stream = m22160(expr, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stream.getHead());
				return z122161(env, globals);
			}
			else if ((object)(stream = z122163(expr, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Fallback: z122163 succeeds with the bare empty frame, so this branch yields
				// Compound.nil, and FALSE is returned only if that frame is the same object as the
				// empty stream.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stream.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else 
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts any expression without binding anything and returns the frame it was given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z122163(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Runs after a successful match and reads the matched names from env, so it must receive
		/// the environment that has the match frame adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z122161(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls the function bound to m18160 on a one-element list holding m21524's value.
			// forceAllSolutions drives the lazy result to completion so its effects happen before
			// the return value is built, and the result itself is discarded.
			env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m21524).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Same pattern: m21538 is applied to the value bound to m18172, which is the first
			// part of the inner form.
			env.lookupVariable(Symbols.m21538).apply(env.lookupVariable(Symbols.m18172).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Builds and returns z118191(m18162(z118163(m18164()), Literals.m22162),
			// m18192(m18178(x), m18178(y), m18178(z))), where x, y and z are the three trailing
			// arguments bound by m22156. Each cross with consFunc prepends one item onto a list
			// ending in Compound.nil.
			return env.lookupVariable(Symbols.z118191).apply(env.lookupVariable(Symbols.m18162).apply(env.lookupVariable(Symbols.z118163).apply(env.lookupVariable(Symbols.m18164).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m22162).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m18192).apply(env.lookupVariable(Symbols.m18178).apply(env.lookupVariable(Symbols.m18740).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m18178).apply(env.lookupVariable(Symbols.z118741).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m18178).apply(env.lookupVariable(Symbols.m18742).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// First step of the match: wfeFunctorCheckExpression gives null unless exp has the functor
		/// Symbols.m18188, and otherwise gives the compound whose cdr holds the arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m22160(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m18188)) != null)
				return z122159(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be the inner form. The remaining arguments travel in the state
		/// array to call, which runs m22156 on each frame the inner match produces.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z122159(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list cannot match, so the empty stream is returned.
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m22158(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Final step: the arguments after the inner form must number exactly three. They are bound
		/// in order to m18740, z118741 and m18742 on top of the inner form's bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m22156(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Two or four remaining items fail here; for example, (F (G a b) x y) gives the empty
			// stream.
			if (System.Convert.ToDouble(exp.Length()) == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m18740, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z118741, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m18742, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must have the functor Symbols.m18176 before its parts are matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m22158(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m18176)) != null)
				return z122157(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The inner form must hold exactly two parts, bound in order to m18172 and z118173.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z122157(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (System.Convert.ToDouble(exp.Length()) == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m18172, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z118173, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation entry for GenericInternalFunction: label selects the step, and state
		/// carries what that step needs besides the incoming frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				// Label 0 is the only case and is created in z122159 with state {remaining
				// arguments, env, globals}; arg is the frame from the inner match. Any other label
				// returns null.
				case 0: result = m22156((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
			}
			return result;
		}
	}
}
