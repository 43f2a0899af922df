/// this "file" describes a constructor for Class com_ms_win32_PROCESS_INFORMATION.
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps {
/// <summary>
/// A closure that the runtime calls through apply. It binds the call's arguments, then tries two
/// clauses in order against the first argument.
/// </summary>
public class com_ms_win32_PROCESS_INFORMATION_PROCESS_INFORMATION : ClosureAtom {
	/// <summary>
	/// The environment passed here goes to the base class. apply later matches arguments inside it.
	/// </summary>
	public com_ms_win32_PROCESS_INFORMATION_PROCESS_INFORMATION ( Environment env ) : base ( env ) {
	
	}
	
	/// <summary>
	/// MUtils.mmpat binds the incoming argument list to the pattern variable xxxx.m8 and returns
	/// the extended environment. z13443 reads its input from that environment.
	/// </summary>
	public override Flowable apply ( Compound args, Flowable exp, Globals globals ) {
		Environment matched = MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env );
		return z13443 ( matched, globals );
	}
	
	/// <summary>
	/// Clause dispatch works like this. The first clause needs the argument to have functor
	/// xxxx.m232 with exactly one operand, and then evaluates m3446. Otherwise the second clause,
	/// whose matcher binds nothing, returns Compound.nil. If neither matcher yields a frame,
	/// Globals.FALSE is returned.
	/// </summary>
	public Flowable z13443 ( Environment env, Globals globals ) {
		// Only the first element of the bound argument list is matched. Any further arguments are
		// ignored.
		Sexp argument = env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead ();
		Flowable frames;
		Frame emptyFrame = PairFrame.nil;
		// The frame returned by the matcher is adjoined before the body runs. This is what makes
		// xxxx.z127 visible to the lookups in m3446.
		if ( ( frames = z13445 ( argument, emptyFrame, env, globals ) ) != KStream.theEmptyStream ) {
			env = env.adjoin ( (Frame)frames.getHead () );
			return m3446 ( env, globals );
		} else 
		if ( ( frames = z13447 ( argument, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream ) {
			env = env.adjoin ( (Frame)frames.getHead () );
			return Compound.nil;
		} else 
		return Globals.FALSE;
		
	}
	
	/// <summary>
	/// This matcher accepts any expression. It returns the frame it was given unchanged, adding no
	/// bindings.
	/// </summary>
	public Flowable z13447 ( Sexp expr, Frame cframe, Environment env, Globals globals ) {
		return cframe;
	}
	
	/// <summary>
	/// Body of the first clause. The z113 call is forced to produce all of its solutions first, and
	/// its result is discarded. The returned value is built from the inside out. m18() is wrapped
	/// as a one-element list and passed to z117. z117's result and the constant xxxxx.z13397 are
	/// passed as a two-element list to m16. m16's result and m236() go as a pair to z1235. z1235's
	/// result is wrapped as a one-element list for m234.
	/// </summary>
	public Flowable m3446 ( Environment env, Globals globals ) {
		env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3396 ).cross ( Compound.consFunc, (Flowable)Compound.nil ), null, globals ).forceAllSolutions ();
		return env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18 ).apply ( (Compound)Compound.nil, null, globals ).cross ( Compound.consFunc, (Flowable)Compound.nil ), null, globals ).cross ( Compound.consFunc, ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13397 ).cross ( Compound.consFunc, (Flowable)Compound.nil ) ), null, globals ).cross ( Compound.consFunc, env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236 ).apply ( (Compound)Compound.nil, null, globals ).cross ( Compound.consFunc, (Flowable)Compound.nil ) ), null, globals ).cross ( Compound.consFunc, (Flowable)Compound.nil ), null, globals );
	}
	
	/// <summary>
	/// wfeFunctorCheckExpression returns null unless exp is headed by the functor xxxx.m232. When
	/// the functor matches, only the operands (cdr) are handed on to m3444.
	/// </summary>
	public Flowable z13445 ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
		if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232 ) ) != null )
			return m3444 ( ((Compound)exp).cdr, cframe, env, globals );
		else
			return KStream.theEmptyStream;
		
	}
	
	/// <summary>
	/// Accepts exactly one operand, meaning a non-nil list whose cdr is nil. For example, (m232 a)
	/// binds xxxx.z127 to a. Both (m232) and (m232 a b) give theEmptyStream.
	/// </summary>
	public Flowable m3444 ( Compound exp, Frame cframe, Environment env, Globals globals ) {
		if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
			cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car ) );
			return cframe;
		} else 
		return KStream.theEmptyStream;
		
	}
	
	
}
}
