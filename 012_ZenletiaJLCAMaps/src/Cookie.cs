/*
 * Three closures, each matching an incoming argument against an ordered list of patterns and
 * evaluating the branch of the first one that fits. Each apply matches its args against the
 * variable z173587 through MUtils.mmpat and hands the resulting environment to a dispatch method,
 * which takes the head of that variable's value as the expression to match. A matcher returns a
 * Frame of bindings on success or KStream.theEmptyStream on failure, and the dispatcher adjoins a
 * successful frame to the environment before evaluating that branch. When no matcher accepts, the
 * result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure whose first matcher, m73590, returns the frame it is given without inspecting the
	/// expression, so its result normally comes from applying the function bound to z173591.
	/// </summary>
	public class javax_servlet_http_Cookie : ClosureAtom
	{
		public javax_servlet_http_Cookie(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// mmpat matches args against z173587 starting from the captured env and returns the
		/// environment to evaluate in; exp is not consulted.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment origEnv = null;
			origEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173587, args, env);
			return z173589(origEnv, globals);
		}
		
		/// <summary>
		/// Each matcher here receives PairFrame.nil directly, so the local cf plays no part in the
		/// result.
		/// </summary>
		public Flowable z173589(Environment env, Globals globals)
		{
			Sexp nm = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173587).getHead();
			Flowable resDE = null;
			Frame cf = PairFrame.nil;

			if ((resDE = m73590(nm, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The frame's head is adjoined so the branch sees any bindings the matcher made;
				// here the frame starts and stays empty.
				env = env.adjoin((Frame) ((Flowable) resDE).getHead());
				// Calls the function bound to z173591 with an argument built from the constant
				// m73592 by cross with Compound.consFunc onto Compound.nil; the expression
				// argument is null.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173591).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxxx.m73592).cross((InternalFunction) Compound.consFunc, (Flowable) (Flowable) Compound.nil), (Flowable) null, globals);
			}
			else if ((resDE = z173593(nm, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) ((Flowable) resDE).getHead());
				return (Flowable) Compound.nil;
			}
            return (Flowable)Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts any expression and returns the incoming frame with no bindings added.
		/// </summary>
		public Flowable z173593(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe;
		}
		
		/// <summary>
		/// Accepts any expression and returns the incoming frame unchanged, which makes the first
		/// branch of z173589 match every input.
		/// </summary>
		public Flowable m73590(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe;
		}
	}
	
	/// <summary>
	/// Closure with three cases: a nested m73606 form holding a z173603 form, a bare m73610 form,
	/// and a fallback returning Compound.nil.
	/// </summary>
	public class javax_servlet_http_Cookie_clone : ClosureAtom
	{
		public javax_servlet_http_Cookie_clone(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment origEnv = null;
			origEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173587, args, env);
			return m73598(origEnv, globals);
		}
		
		/// <summary>
		/// Case order matters: the fallback m73612 accepts every expression, so it has to stay last
		/// or it would hide the two specific cases.
		/// </summary>
		public Flowable m73598(Environment env, Globals globals)
		{
			Sexp nm = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173587).getHead();
			Flowable resDE = null;
			Frame cf = PairFrame.nil;
			if ((resDE = z173605(nm, cf, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) ((Flowable) resDE).getHead());
				// Returns the value bound to z173607 itself rather than calling it.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173607);
			}
			else if ((resDE = z173609(nm, cf, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) ((Flowable) resDE).getHead());
				// For the zero-argument m73610 form, calls the function bound to z173611 with an
				// empty argument list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173611).apply((Compound) Compound.nil, (Flowable) null, globals);
			}
			else if ((resDE = m73612(nm, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) ((Flowable) resDE).getHead());
				return (Flowable) Compound.nil;
			}
            return (Flowable)Globals.FALSE;
		}
		
		public Flowable m73612(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression yields null when the functor is not m73610; otherwise the
		/// expression's cdr is the argument list, which must then be empty.
		/// </summary>
		public Flowable z173609(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.m73610)) != null)
			return m73608(((Compound) exp).cdr, cframe, env, globals);
			else
			return (Flowable) KStream.theEmptyStream;
		}
		
		public Flowable m73608(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Reference comparison: only the Compound.nil instance counts as an empty argument
			// list.
			if ((object) exp == (object) Compound.nil)
			return cframe;
			else
			return (Flowable) KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the shape (m73606 (z173603 A B)). For example, (m73606 (z173603 x y)) yields a
		/// frame binding z173599 to x and m73600 to y, while (m73606 (z173603 x)) fails at the
		/// length check in z173601 and (m73606 p q) fails in m73604.
		/// </summary>
		public Flowable z173605(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.m73606)) != null)
			return m73604(((Compound) exp).cdr, cframe, env, globals);
			else
			return (Flowable) KStream.theEmptyStream;
		}
		
		public Flowable m73604(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only for a one-element list: non-empty and with Compound.nil as its tail.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			return m73602(exp.car, cframe, env, globals);
			else
			return (Flowable) KStream.theEmptyStream;
		}
		
		public Flowable m73602(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173603)) != null)
			return z173601(((Compound) exp).cdr, cframe, env, globals);
			else
			return (Flowable) KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments and binds the first to z173599 and the second to m73600,
		/// keeping the frame returned by each addBinding so both bindings reach the caller.
		/// </summary>
		public Flowable z173601(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173599, (Flowable) (Sexp) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.m73600, (Flowable) (Sexp) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			return (Flowable) KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Closure with a three-argument m73606 case and a fallback that returns Compound.nil.
	/// </summary>
	public class javax_servlet_http_Cookie_Cookie : ClosureAtom
	{
		public javax_servlet_http_Cookie_Cookie(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment origEnv = null;
			origEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173587, args, env);
			return z173617(origEnv, globals);
		}
		
		public Flowable z173617(Environment env, Globals globals)
		{
			Sexp nm = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173587).getHead();
			Flowable resDE = null;
			Frame cf = PairFrame.nil;
			// The catch-all z173627 is tried second, so the three-argument case must be checked
			// before it.
			if ((resDE = z173621(nm, cf, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) ((Flowable) resDE).getHead());
				// Evaluated inside out: m73626 is applied once to the value of m73618 and once to
				// the value of z173619, those two results are passed together to z173625, m73624
				// is called with no arguments, its result followed by z173625's result goes to
				// z173623, and that result is the single argument to m73622.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.m73622).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173623).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.m73624).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173625).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.m73626).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.m73618).cross((InternalFunction) Compound.consFunc, (Flowable) (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.m73626).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173619).cross((InternalFunction) Compound.consFunc, (Flowable) (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) (Flowable) Compound.nil), (Flowable) null, globals);
			}
			else if ((resDE = z173627(nm, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) ((Flowable) resDE).getHead());
				return (Flowable) Compound.nil;
			}
            return (Flowable)Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts any expression and returns the incoming frame unchanged.
		/// </summary>
		public Flowable z173627(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe;
		}
		
		/// <summary>
		/// Same outer functor as the clone closure's first case, but here the arguments are bound
		/// directly instead of being checked for a nested form.
		/// </summary>
		public Flowable z173621(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.m73606)) != null)
			return m73620(((Compound) exp).cdr, cframe, env, globals);
			else
			return (Flowable) KStream.theEmptyStream;
		}
		
		/// <summary>
		/// For (m73606 a b c), binds m73600 to a, m73618 to b and z173619 to c; any other count,
		/// such as two arguments, yields the empty stream.
		/// </summary>
		public Flowable m73620(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.m73600, (Flowable) (Sexp) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.m73618, (Flowable) (Sexp) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq.xxxx.z173619, (Flowable) (Sexp) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			return (Flowable) KStream.theEmptyStream;
		}
	}
}
