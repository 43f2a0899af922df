/*
 * Three Kablok closure atoms check the shape of an input expression and, when it fits, turn it
 * into a call built from variables looked up in the environment. In each class, apply matches its
 * arguments against the pattern variable m12756 through MUtils.mmpat and passes the resulting
 * environment to evaluate. evaluate takes the head of m12756's value. If its functor passes the
 * check against z112777 and it has exactly two arguments, matchFieldAccess and bindFieldAccessArgs
 * build a frame binding z112773 and m12774, and that frame is adjoined before mapFieldAccess runs.
 * The three classes differ only in local variable names and in the xxxxx constant that
 * mapFieldAccess passes in its final call.
 */
using System;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// REGION - LVHITTESTINFO
	/// </summary>
	public class com_ms_win32_LVHITTESTINFO_flags : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// The constructor only forwards env to the ClosureAtom base and adds no state of its own.
		/// </summary>
		public com_ms_win32_LVHITTESTINFO_flags(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base( env )
		{
		}
		
		/// <summary>
		/// exp is not read here, and env is not a parameter but a member reached through the
		/// ClosureAtom base, so matching always starts from that environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env15632 = null;
			// evaluate looks up m12756 in the Environment that mmpat returns, so that lookup must
			// succeed there for evaluation to proceed.
			env15632 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env );
			return evaluate( env15632, globals );
		}
		
		
		/// <summary>
		/// Evaluation has three outcomes. If matchFieldAccess succeeds, the result of
		/// mapFieldAccess is returned. Otherwise, if matchDefault's result differs from
		/// theEmptyStream, the result is Compound.nil. Only when matchDefault also returns
		/// theEmptyStream does evaluate return Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expList15620 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result15625 = null;
			// Only getHead() of the value bound to m12756 is examined, and anything after that
			// head is not looked at.
			expList15620 = env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756 ).getHead();
			// Matching starts from the empty PairFrame.nil, so the frame that comes back holds
			// only what bindFieldAccessArgs adds.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame15630 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A failed match is signalled by reference inequality with KStream.theEmptyStream, not
			// by null; a successful match returns the frame itself.
			if ( (result15625  = matchFieldAccess( expList15620, initialFrame15630, env, globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// The head of the match result is cast to Frame, which throws InvalidCastException
				// if it is anything else. The adjoin has to come before mapFieldAccess, because
				// that method looks up z112773 and expects to read the binding this frame carries.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result15625.getHead() );
				return mapFieldAccess( env, globals );
			}
			else 
				if ( (result15625  = matchDefault( expList15620, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					// matchDefault hands back the frame it is given, here PairFrame.nil, so
					// whether this branch is taken depends on that value comparing unequal to
					// theEmptyStream.
					env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result15625.getHead() );
					// On this branch no mapped call is made and the answer is the empty
					// Compound.nil.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else 
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				
		}
		
		/// <summary>
		/// Accepts any expression. It ignores expr, env and globals and returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Runs two calls in a fixed order. The first is made only for its effects, and the second
		/// builds the value that is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapFieldAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Looks up m14100 and combines it with Compound.consFunc and Compound.nil through
			// cross. z112761 is applied to that value with a null exp, and all its solutions are
			// forced. The result is dropped, so this line matters only for what the apply and
			// forcing do, and it always runs before the returned call.
			env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14100 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			// The inner call applies z112779 to z112773's value (the first argument bound by
			// bindFieldAccessArgs) after it is crossed onto nil. That result is crossed with
			// consFunc onto the xxxxx constant z13689, itself crossed onto nil, and z112763 is
			// applied to the combination. For an input with arguments a and b, the call receives
			// z112779's result for a together with z13689.
			return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z13689 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
		}
		
		/// <summary>
		/// Returns theEmptyStream when WfeHelper.wfeFunctorCheckExpression returns null for exp
		/// against z112777. Otherwise the cdr of the helper's result, meaning the elements after
		/// its head, goes to bindFieldAccessArgs together with the caller's frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFieldAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is overwritten with the helper's return value, so the cdr is taken from what the
			// helper returns, and the cast to Compound throws InvalidCastException if that value
			// is not one.
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777 )) != null ) 
				return bindFieldAccessArgs( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr, cframe, env, globals );
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two elements. For (a b), a is bound to z112773 and b to m12774, and the
		/// extended frame is returned. A list of one or three elements gets theEmptyStream, which
		/// evaluate treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFieldAccessArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				
				// Each element is cast to Flowable before binding, which throws
				// InvalidCastException if it is not one. The second addBinding is called on the
				// frame this call returns.
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
				exp = exp.cdr;
				
				// The second element, reached through the cdr taken just above, is bound to
				// m12774.
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
				exp = exp.cdr;
				// The frame itself is returned as the Flowable, and evaluate takes its getHead()
				// as the Frame to adjoin.
				return cframe;
				
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	/// <summary>
	/// Follows the same matching and evaluation flow as the flags class, but mapFieldAccess passes
	/// the xxxxx constant m14120 in its final call.
	/// </summary>
	public class com_ms_win32_LVHITTESTINFO_iItem : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public com_ms_win32_LVHITTESTINFO_iItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base( env )
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env15638 = null;
			// env15638 is the only value carried from pattern matching into evaluate.
			env15638 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env );
			return evaluate( env15638, globals );
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expList15620 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result15625 = null;
			// Just as in the flags class, only the head of m12756's value is tested.
			expList15620 = env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756 ).getHead();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame15630 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Success is detected by comparing against theEmptyStream, and a match leads straight
			// to mapFieldAccess after the adjoin.
			if ( (result15625  = matchFieldAccess( expList15620, initialFrame15630, env, globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result15625.getHead() );
				return mapFieldAccess( env, globals );
			}
			else 
				if ( (result15625  = matchDefault( expList15620, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result15625.getHead() );
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else 
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				
		}
		
		/// <summary>
		/// Returns the given frame whatever expr holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapFieldAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in the flags class, z112761 is applied to m14100 and all solutions are forced
			// before the returned call.
			env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14100 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			// The only difference from the flags version is that xxxxx.m14120 is the second
			// element of the argument passed to z112763.
			return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14120 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFieldAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rejects the expression unless the helper returns a non-null result for the functor
			// z112777.
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777 )) != null ) 
				return bindFieldAccessArgs( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr, cframe, env, globals );
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFieldAccessArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only two-argument expressions are accepted, and any other length yields
			// theEmptyStream.
			if ( exp.Length() == 2 )
			{
				
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
				exp = exp.cdr;
				
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
				exp = exp.cdr;
				// The returned frame binds z112773 to the first argument and m12774 to the second.
				return cframe;
				
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	/// <summary>
	/// Follows the same matching and evaluation flow as the flags class, but mapFieldAccess passes
	/// the xxxxx constant m13896 in its final call.
	/// </summary>
	public class com_ms_win32_LVHITTESTINFO_iSubItem : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public com_ms_win32_LVHITTESTINFO_iSubItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base( env )
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env15644 = null;
			// Binds args against m12756 using the environment the closure holds, and the exp
			// parameter is not read.
			env15644 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env );
			return evaluate( env15644, globals );
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expList15620 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result15625 = null;
			// Only the head of m12756's value is examined, as in the other two classes.
			expList15620 = env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756 ).getHead();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame15630 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The adjoin below has to precede mapFieldAccess so that z112773 can be looked up
			// there.
			if ( (result15625  = matchFieldAccess( expList15620, initialFrame15630, env, globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result15625.getHead() );
				return mapFieldAccess( env, globals );
			}
			else 
				if ( (result15625  = matchDefault( expList15620, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					// The fallback result is Compound.nil, and Globals.FALSE is returned only when
					// matchDefault also gives theEmptyStream.
					env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result15625.getHead() );
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else 
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				
		}
		
		/// <summary>
		/// Ignores all of its inputs except cframe, which it returns as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapFieldAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The result of this call is dropped, so it runs only for its effects, ahead of the
			// call whose value is returned.
			env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14100 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			// Here the constant crossed onto nil as the second element is xxxxx.m13896, so for
			// arguments a and b, z112763 gets z112779's result for a together with m13896.
			return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13896 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFieldAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means no match, and theEmptyStream is
			// returned.
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777 )) != null ) 
				return bindFieldAccessArgs( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr, cframe, env, globals );
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFieldAccessArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For (a b), a is bound to z112773 and b to m12774, while any length other than two
			// yields theEmptyStream.
			if ( exp.Length() == 2 )
			{
				
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
				exp = exp.cdr;
				
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) );
				exp = exp.cdr;
				return cframe;
				
			}
			// Reached whenever the argument count is not exactly two.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
}
