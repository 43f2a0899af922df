/// this "file" describes a fact read method for the data memerber "hThread"of Class com_ms_win32_PROCESS_INFORMATION
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps {
/// <summary>
/// A closure applied with one argument term. If the term has functor xxxx.m30 with two operands, it
/// evaluates m3436. Otherwise a fallback clause returns Compound.nil.
/// </summary>
public class com_ms_win32_PROCESS_INFORMATION_hThread : ClosureAtom {
	public com_ms_win32_PROCESS_INFORMATION_hThread ( Environment env ) : base ( env ) {
	
	}
	
	/// <summary>
	/// MUtils.mmpat binds the argument list to xxxx.m8 within the closure's environment, and z13433
	/// continues from there.
	/// </summary>
	public override Flowable apply ( Compound args, Flowable exp, Globals globals ) {
		Environment matched = MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env );
		return z13433 ( matched, globals );
	}
	
	/// <summary>
	/// The term is the head of the list bound to xxxx.m8. The first clause wins if z13435 yields a
	/// frame. Otherwise m3438 is tried, and Globals.FALSE is returned when neither matcher yields a
	/// frame.
	/// </summary>
	public Flowable z13433 ( Environment env, Globals globals ) {
		Sexp argument = env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead ();
		Flowable frames;
		Frame emptyFrame = PairFrame.nil;
		if ( ( frames = z13435 ( argument, emptyFrame, env, globals ) ) != KStream.theEmptyStream ) {
			// The matched frame must be adjoined before m3436 runs, because its lookups of
			// xxxx.m26 depend on it.
			env = env.adjoin ( (Frame)frames.getHead () );
			return m3436 ( env, globals );
		} else 
		if ( ( frames = m3438 ( argument, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream ) {
			env = env.adjoin ( (Frame)frames.getHead () );
			return Compound.nil;
		} else 
		return Globals.FALSE;
		
	}
	
	/// <summary>
	/// The fallback matcher accepts anything and leaves the frame as given.
	/// </summary>
	public Flowable m3438 ( Sexp expr, Frame cframe, Environment env, Globals globals ) {
		return cframe;
	}
	
	/// <summary>
	/// The z113 call runs first, and forceAllSolutions makes it complete before anything else; its
	/// value is discarded. The returned value comes from m16, applied to a pair. The pair holds
	/// m32's result, computed from a one-element list holding the value bound to xxxx.m26, and the
	/// constant xxxxx.z13437.
	/// </summary>
	public Flowable m3436 ( Environment env, Globals globals ) {
		env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3396 ).cross ( Compound.consFunc, (Flowable)Compound.nil ), null, globals ).forceAllSolutions ();
		return env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26 ).cross ( Compound.consFunc, (Flowable)Compound.nil ), null, globals ).cross ( Compound.consFunc, ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13437 ).cross ( Compound.consFunc, (Flowable)Compound.nil ) ), null, globals );
	}
	
	/// <summary>
	/// Checks that the term's functor is xxxx.m30. If so, the operand list is passed to m3434; if
	/// not, theEmptyStream is returned.
	/// </summary>
	public Flowable z13435 ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
		if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30 ) ) != null )
			return m3434 ( ((Compound)exp).cdr, cframe, env, globals );
		else
			return KStream.theEmptyStream;
		
	}
	
	/// <summary>
	/// Only a two-operand list matches. The first operand is bound to xxxx.m26 and the second to
	/// xxxx.z127, so (m30 p h) gives m26 = p and z127 = h.
	/// </summary>
	public Flowable m3434 ( Compound exp, Frame cframe, Environment env, Globals globals ) {
		if ( exp.Length () == 2 ) {
			cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car ) );
			exp = exp.cdr;
			cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car ) );
			exp = exp.cdr;
			return cframe;
		} else 
		return KStream.theEmptyStream;
		
	}
	
	
}
}
