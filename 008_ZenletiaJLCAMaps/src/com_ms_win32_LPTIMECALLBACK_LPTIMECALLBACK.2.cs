/*
 * Runs one closure for the Kablok evaluator. apply matches the call's arguments against the
 * pattern held in xxxx.m12756, and m13750 then tries two clauses in order on the head of the bound
 * value. The first clause goes through m13752 and z113751: it accepts a form that passes the
 * functor check against xxxx.z112789 and has exactly one operand, binds that operand to
 * xxxx.m12774, and continues in z113753 with the extended environment. The second clause, z113755,
 * runs no test of its own and yields Compound.nil. If both tests give KStream.theEmptyStream, the
 * closure returns Globals.FALSE. z113753 first forces a call for its effects, then builds and
 * returns a nested call tree from functions found in the environment.
 */
using System;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// The environment given to the constructor becomes the outer scope that apply's pattern match
	/// extends. This class adds no fields, so each call to apply starts from that same environment.
	/// </summary>
	public class com_ms_win32_LPTIMECALLBACK_LPTIMECALLBACK:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		
		public com_ms_win32_LPTIMECALLBACK_LPTIMECALLBACK(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Entry point. It binds args to the pattern symbol xxxx.m12756 in the closure's env and
		/// evaluates the body in the result. The exp parameter is not read here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matched;
			// mmpat returns the environment extended with the pattern's bindings. m13750 reads
			// xxxx.m12756 back from it, so the pattern has to bind that same name for the lookup
			// to succeed.
			matched = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.
				m12756,args,env);
			return m13750(matched,
				globals);
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
			m13750(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
			// Only the head of the matched value reaches the clause tests; the rest of the
			// argument list is not inspected.
			head = ((Zenletia.Kablok.Runtime.parser.sexpressions.
				Sexp) env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.
				m12756)).getHead();
			result = null;
			// Every clause test starts from an empty frame. A successful test returns a frame
			// holding its bindings, while KStream.theEmptyStream signals no match.
			frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) 
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Clause one. If m13752 accepts the head, the head of its returned frame is adjoined
			// to env, which lets the body in z113753 look up xxxx.m12774.
			if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (result = m13752(head, frame, env, 
				globals))) != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((
					Zenletia.Kablok.Runtime.evaluator.streams.InputPair) result).getHead());
				return z113753(env, globals);
			}
			else if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (result = z113755(head, (
				Zenletia.Kablok.Runtime.evaluator.environments.Frame) 
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, 
				env, globals))) != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Fallback clause. z113755 returns the empty frame it was given, so this branch is
				// taken whenever that frame differs from the empty-stream sentinel. It returns
				// Compound.nil instead of evaluating a body.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((
					Zenletia.Kablok.Runtime.evaluator.streams.InputPair) result).getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Reached only when both clause tests returned KStream.theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			
		}
		
		/// <summary>
		/// Test for the fallback clause. It ignores expr, env and globals and hands back cframe
		/// unchanged, so it adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
			z113755(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		
		/// <summary>
		/// Body of clause one. The first statement applies the function bound to xxxx.z112761 to a
		/// one-element list holding the value of xxxx.m13718. forceAllSolutions runs that stream to
		/// completion and the value is discarded, so only its effects matter, and it finishes
		/// before the return value is built. The return value is
		/// z112791(m12792(z112763(m12764(z112765()), m13754),
		/// z112793(z112763(z112791(m12792(z112763(m12764(z112765()), z113719), z112793())),
		/// z11917)))). Functions named in xxxx are looked up in env, while the xxxxx constants are
		/// passed in directly as data.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
			z113753(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.
				z112761)).apply(env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.m13718).cross((Zenletia.Kablok.Runtime.evaluator.
				streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				null, globals).forceAllSolutions();
			// Each argument list is built with cross and Compound.consFunc onto a tail that ends
			// in Compound.nil. A one-argument call ends in cross(consFunc, nil). A two-argument
			// call passes, as the tail, the second argument already crossed onto nil. z112765 and
			// the innermost z112793 receive Compound.nil, meaning no arguments.
			return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.z112791)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.m12792)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.z112763)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.m12764)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.z112765)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
				globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).
				cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxxx.m13754).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).
				cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.z112793)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.z112763)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.z112791)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.m12792)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.z112763)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.m12764)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.z112765)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
				globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).
				cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxxx.z113719).cross((Zenletia.Kablok.Runtime.evaluator.streams.
				InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).
				cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.z112793)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
				globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.
				InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).
				cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).
				cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.
				Sexp) Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxxx.z11917).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).
				cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).
				cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).
				cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Functor test for clause one. wfeFunctorCheckExpression compares exp with xxxx.z112789. A
		/// null result produces the empty-stream sentinel; otherwise the operands following the
		/// functor go on to z113751.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
			m13752(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = 
				Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
				(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.
				Sexp) Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.z112789))) != null)
			{
				// A non-null check result is cast to Compound, and only its cdr, the operands, is
				// passed on, so the functor itself is not checked again.
				return z113751(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, 
					env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Accepts exactly one operand: exp must be non-nil and its cdr must be nil. For example,
		/// the operands (a) bind xxxx.m12774 to a and return the extended frame, while () or (a b)
		/// return KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
			z113751(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && 
				(((Zenletia.Kablok.Runtime.evaluator.streams.InputPair) exp).cdr == 
				((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// addBinding's return value is kept as the new frame and returned. The bound value
				// is the operand itself, taken as car without being evaluated.
				cframe = 
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe).addBinding
					((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new 
					Zenletia.Kablok.Runtime.evaluator.environments.Binding
					(Zenletia.JLCA.Maps
					.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
					xxxx.m12774, 
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
					((Zenletia.Kablok.Runtime.evaluator.streams.InputPair) exp).car)));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		
	}
}
