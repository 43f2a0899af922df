/*
 * Implements a callable closure that matches its argument against up to three patterns in order
 * and builds a result for the first one that fits. apply binds the incoming arguments under
 * xxxx.m60892, and z161223 takes the head of that binding and tries m61228, m61230 and z161231 in
 * turn. Each matcher returns a Frame of bindings on success or KStream.theEmptyStream on failure.
 * A successful frame is adjoined to the environment so the result code can look up the names it
 * bound. The first pattern is matched in two stages, with the rest of its list handled through
 * flatmap, which calls back into call with label 0.
 */
namespace Zenletia.JLCA.Maps
{


	using  Zenletia.Kablok.Runtime;
	using  Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using  Zenletia.Kablok.Runtime.utils;
	using  Zenletia.Kablok.Runtime.matcher;
	using  Zenletia.Kablok.Runtime.evaluator.environments;
	using  Zenletia.Kablok.Runtime.evaluator;
	using  Zenletia.Kablok.Runtime.evaluator.streams;
	using  Zenletia.Kablok.Runtime.parser.sexpressions;
	using  Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using  Zenletia.JLCA.Maps;
	using  xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
	using  xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;


	public class com_ms_directX_IDirectDrawSurface_getAttachedSurface : ClosureAtom
	{

		public com_ms_directX_IDirectDrawSurface_getAttachedSurface(Environment env) : base(env)
		{
		}
		/// <summary>
		/// Entry point for invoking the closure: the arguments are bound into a fresh environment
		/// and then dispatched by pattern.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;



			newenv = MUtils.mmpat(xxxx.m60892, args, env);
			return z161223(newenv, globals);
		}
		public Flowable z161223(Environment env, Globals globals)
		{
			// Only the head of the bound argument value is matched; anything after it is ignored
			// here.
			Sexp sexp = env.lookupVariable(xxxx.m60892).getHead();
			Flowable caseval;
 			Frame frame = PairFrame.nil;


			// The order of cases matters: the third matcher accepts any input, so it has to be
			// tried last.
			if ((caseval = m61228(sexp, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes xxxx.m60904, xxxx.z160905 and xxxx.z160957 visible to
				// the lookups below.
				env = env.adjoin((Frame) caseval.getHead());

				// Each cross with Compound.consFunc onto Compound.nil builds a proper list, which
				// is then passed as the argument list to a procedure looked up in the environment.
				return env.lookupVariable(xxxx.m60912).apply(env.lookupVariable(xxxx.m60896)
						.apply(xxxxx.m30054
								.cross((InternalFunction)Compound.consFunc, Compound.nil)
								, null, globals)
						.cross((InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.m60914)
								.apply(env.lookupVariable(xxxx.z160915)
										.apply(env.lookupVariable(xxxx.m60916)
												.apply(env.lookupVariable(xxxx.m60904)
														.cross((InternalFunction)Compound.consFunc, Compound.nil)
														, null, globals)
												.cross((InternalFunction)Compound.consFunc, xxxxx.m36958
														.cross((InternalFunction)Compound.consFunc, Compound.nil))
												, null, globals)
										.cross((InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.z160917)
												.apply(env.lookupVariable(xxxx.m60916)
														.apply(env.lookupVariable(xxxx.z160957)
																.cross((InternalFunction)Compound.consFunc, Compound.nil)
																, null, globals)
														.cross((InternalFunction)Compound.consFunc, Compound.nil)
														, null, globals)
												.cross((InternalFunction)Compound.consFunc, Compound.nil))
										, null, globals)
								.cross((InternalFunction)Compound.consFunc, Compound.nil))
						, null, globals);
			}
			else if ((caseval = m61230(sexp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) caseval.getHead());

				// Globals.FALSE is passed as the first element of the argument list. The value
				// bound to xxxx.z160957 is combined with the single-element list holding
				// xxxx.m60946 through MUtils.theexecuting.
				return env.lookupVariable(xxxx.z160921).apply(Globals.FALSE
						.cross((InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.m60922)
								.apply(env.lookupVariable(xxxx.z160923).apply(Compound.nil, null, globals)
										.cross((InternalFunction)Compound.consFunc, Compound.nil)
										, null, globals)
								.cross((InternalFunction)Compound.consFunc, xxxxx.m36958
										.cross((InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.m60924)
												.apply(env.lookupVariable(xxxx.z160943)
														.apply(env.lookupVariable(xxxx.m60944)
																.apply(Compound.nil, null, globals)
																.cross((InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.z160945)
																		.apply(MUtils.theexecuting(new Compound(xxxx.m60946, Compound.nil), env.lookupVariable(xxxx.z160957))
																				.cross((InternalFunction)Compound.consFunc, Compound.nil)
																				, null, globals)
																		.cross((InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.z160913).apply(Compound.nil, null, globals)
																				.cross((InternalFunction)Compound.consFunc, Compound.nil)))
																, null, globals)
														.cross((InternalFunction)Compound.consFunc, Compound.nil)
														, null, globals)
												.cross((InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.m60896)
														.apply(xxxxx.z127211
																.cross((InternalFunction)Compound.consFunc, Compound.nil)
																, null, globals)
														.cross((InternalFunction)Compound.consFunc, Compound.nil)))))
						, null, globals);
			}
			else if ((caseval = z161231(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Catch-all case, which yields an empty list.
				env = env.adjoin((Frame) caseval.getHead());

				return Compound.nil;
			}
				
			// Reached only when no matcher produces a frame.
			return Globals.FALSE;
		}
		/// <summary>
		/// Matches any expression: the incoming frame is returned unchanged.
		/// </summary>
		public Flowable z161231(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m61230(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// Accepts a form headed by xxxx.m60920; the functor is stripped and its argument list
			// is checked next.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60920)) != null)
			{
				return z161229(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;

		}
		public Flowable z161229(Compound exp, Frame cframe, Environment env, Globals globals)
		{


			// Requires exactly one argument, so both an empty list and a list of two or more fail.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{

				cframe = cframe.addBinding(new Binding(xxxx.z160957, exp.car));

				return cframe;
			}
			else
				return KStream.theEmptyStream;

		}
		/// <summary>
		/// First stage of case one. For (z160911 (m60908 p q) r), this binds m60904=p, z160905=q
		/// and z160957=r.
		/// </summary>
		public Flowable m61228(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z160911)) != null)
			{
				return z161227(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z161227(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails before the nested form is examined.
			if (exp != Compound.nil)
			{

				// Matches the first argument as a nested m60908 form and produces the frame that
				// the rest of the match extends.
				Flowable caseval = m61226(exp.car, cframe, env, globals);
  
				com_ms_directX_IDirectDrawSurface_getAttachedSurface __this = this;
 				int arg0 = (int) 0;  
				// The remaining arguments, the environment and the globals are captured here
				// because the callback passed to flatmap receives only the frame.
				object[] args = new object[3];  

				args[0] = exp.cdr; 
				args[1] = env; 
				args[2] = globals; 

				// Label 0 routes the continuation to m61224 by way of call.
				return caseval.flatmap(new GenericInternalFunction(__this, arg0,args));

		  } 
		    else
				return KStream.theEmptyStream;
		} 
		/// <summary>
		/// Second stage of case one: the arguments left after the nested form must be exactly one
		/// element, which is bound to xxxx.z160957.
		/// </summary>
		public Flowable m61224(Compound exp, Frame cframe, Environment env, Globals globals)
		{


			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{

				cframe = cframe.addBinding(new Binding(xxxx.z160957, exp.car));

				return cframe;
			}
			else
				return KStream.theEmptyStream;

		}
		public Flowable m61226(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60908)) != null)
			{
				return z161225(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z161225(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The nested form must have exactly two arguments; they are bound in order to
			// xxxx.m60904 and xxxx.z160905.
			if (exp.Length() == 2)
			{

				cframe = cframe.addBinding(new Binding(xxxx.m60904, exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(xxxx.z160905, exp.car));

				exp = exp.cdr;

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction: the state array is unpacked in the
		/// same order z161227 filled it, and arg is the frame from the first stage.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;

			switch (label)
			{
				// Label 0 is the only label handled; any other label returns null.
				case 0:
			  
				retval = m61224((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
 			return retval;
		}

	}
}
