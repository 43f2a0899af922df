/*
 * Implements one callable rule for the Kablok evaluator. apply binds the incoming argument list
 * into an environment, then z126651 tests the bound expression against three alternative shapes in
 * a fixed order and builds its result from the first shape that matches. Each shape test is a
 * chain of small matchers that check a functor, check arity and add bindings to a Frame, returning
 * KStream.theEmptyStream on failure. The nested shape passes its remaining arguments through
 * flatmap and the call continuation with label 0. Results are built by applying functions looked
 * up in the environment to cons lists made with cross and Compound.consFunc, and the first shape
 * passes part of its work to ifmethod labels 17 and 18.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using pH = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq;

	
	public class com_ms_directX_Direct3dExecuteBuffer_setDataAsArrayFloats : ClosureAtom
	{
		/// <summary>
		/// Keeps the defining environment in the base ClosureAtom, and apply matches against it.
		/// </summary>
		public com_ms_directX_Direct3dExecuteBuffer_setDataAsArrayFloats(Environment env) : base(env)
		{
		}
	
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
	
			Environment env2;
	
			// Matches args against the pattern held by m20434, giving an environment in which
			// m20434 is bound for z126651 to read.
			env2 = MUtils.mmpat(pH.xxxx.m20434, args, env);
			
			return z126651(env2, globals);
		}
	
		/// <summary>
		/// Returns the result of the first matching shape, or Globals.FALSE when none of the three
		/// matchers yields a frame.
		/// </summary>
		public Flowable z126651(Environment env, Globals globals)
		{
	
			Sexp expr;
			Flowable tmpresult;
			Frame cframe;
			
			// Takes the head of the stream bound to m20434 as the expression that every matcher
			// inspects.
			expr = env.lookupVariable(pH.xxxx.m20434).getHead();
			// Each matcher starts from an empty frame and adds its bindings to it.
			cframe = PairFrame.nil;
			// Order matters here: the nested m20470 shape is tried before the single-argument
			// z121015 shape.
			if ((tmpresult = m26656(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes m20446, z120447 and z121553 visible to the
				// lookups below.
				env = env.adjoin((Frame) tmpresult.getHead());
				// Applies m26660 to the list (m20446, result of z126661) and feeds each result to
				// an ifinternalfunction that carries labels 18 and 17, which call back into
				// ifmethod with this env.
				return env.lookupVariable(pH.xxxx.m26660).apply(env.lookupVariable(pH.xxxx.m20446).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH.xxxx.z126661).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(18, 17, (Ifable) this, env, globals));

			}
			else if ((tmpresult = z126663(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmpresult.getHead());
				// Builds one argument list whose first element is FALSE, then nested applications
				// that use the single argument bound to z121553.
				return env.lookupVariable(pH.xxxx.z125883).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH.xxxx.m25884).apply(env.lookupVariable(pH.xxxx.z125885).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH.xxxx.m25886).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, pH.xxxxx.m26658.cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH.xxxx.z125887).apply(env.lookupVariable(pH.xxxx.z125941).apply(env.lookupVariable(pH.xxxx.m25962).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH.xxxx.m25944, Compound.nil), env.lookupVariable(pH.xxxx.z121553)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH.xxxx.z126231).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH.xxxx.m20438).apply(pH.xxxxx.m7352.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), (Flowable) null, globals);

			}
			else if ((tmpresult = m26664(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// A frame from the catch-all matcher is adjoined, and the branch yields the empty
				// list.
				env = env.adjoin((Frame) tmpresult.getHead());
				return Compound.nil;
			}
			else
				return (Flowable) Globals.FALSE;
		}
	

		/// <summary>
		/// Performs no test at all and hands back the frame it was given.
		/// </summary>
		public Flowable m26664(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
	
			return cframe;
		}
	

		/// <summary>
		/// Matches a compound with functor z121015 and passes its argument list on to m26662.
		/// </summary>
		public Flowable z126663(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
	
			Compound tmpcompound;
			
			// wfeFunctorCheckExpression gives null when the functor differs, and the cdr drops the
			// functor so only the arguments remain.
			if ((tmpcompound = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, pH.xxxx.z121015)) != null)
				return m26662((Compound) tmpcompound.cdr, cframe, env, globals);
			
			; return KStream.theEmptyStream;
		}
	

		public Flowable m26662(Compound exp, Frame cframe, Environment env, Globals globals)
		{
	
			// Requires exactly one argument: (x) binds z121553 to x, while () or (x y) gives the
			// empty stream.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{cframe = cframe.addBinding(new Binding(pH.xxxx.z121553, (Flowable) exp.car)); return cframe;}
			
			; return KStream.theEmptyStream;
		}
	

		/// <summary>
		/// Matches the outer m20470 shape, whose first argument must itself match m26654.
		/// </summary>
		public Flowable m26656(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
	
			Compound tmpcompound;
			
			if ((tmpcompound = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, pH.xxxx.m20470)) != null)
				return z126655((Compound) tmpcompound.cdr, cframe, env, globals);
			
			; return KStream.theEmptyStream;
		}
	

		/// <summary>
		/// An empty argument list fails at once; otherwise the first argument is matched first.
		/// </summary>
		public Flowable z126655(Compound exp, Frame cframe, Environment env, Globals globals)
		{
	
			// flatmap runs the continuation once for each frame from the first-argument match,
			// with the remaining arguments, env and globals stored in state for call label 0.
			if (exp != Compound.nil)
				return m26654(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 0, new object[] {exp.cdr, env, globals}));
			
			return KStream.theEmptyStream;
		}
	

		/// <summary>
		/// Continuation step that requires the remaining arguments to be exactly one item, bound to
		/// z121553, with the frame from the first match carried in.
		/// </summary>
		public Flowable m26652(Compound exp, Frame cframe, Environment env, Globals globals)
		{
	
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{cframe = cframe.addBinding(new Binding(pH.xxxx.z121553, (Flowable) exp.car)); return cframe;}
			
			; return KStream.theEmptyStream;
		}
	

		/// <summary>
		/// Matches the inner m20450 compound that forms the first argument of the outer shape.
		/// </summary>
		public Flowable m26654(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
	
			Compound tmpcompound;
			
			if ((tmpcompound = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, pH.xxxx.m20450)) != null)
				return z126653((Compound) tmpcompound.cdr, cframe, env, globals);
			
			; return KStream.theEmptyStream;
		}
	

		public Flowable z126653(Compound exp, Frame cframe, Environment env, Globals globals)
		{
	
			// Needs exactly two arguments: (a b) binds m20446 to a and z120447 to b, then advances
			// exp, while a length of 3 gives the empty stream.
			if (exp.Length() == 2)
			{cframe = cframe.addBinding(new Binding(pH.xxxx.m20446, (Flowable) exp.car)); exp = exp.cdr; cframe = cframe.addBinding(new Binding(pH.xxxx.z120447, (Flowable) exp.car)); exp = exp.cdr; return cframe;}
			
			; return KStream.theEmptyStream;
		}


		/// <summary>
		/// Resumes a matcher chain deferred by flatmap, where arg is the frame produced so far.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
	
			switch (label)
			{
				case 0:
				
					// The state layout {remaining arguments, env, globals} must match the array
					// built in z126655.
					return m26652((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			}
			// Any label other than 0 has no continuation and gives null.
			return null;
		}
	
		/// <summary>
		/// Builds the results for the two labels carried by the ifinternalfunction from z126651,
		/// with env holding the bindings of the nested shape.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
	
			switch (label)
			{
				case 17:
				
					// Label 17 applies m20452 to m20446 and wraps the z121553 term with m26228 and
					// an m20474 of m5032 before m25958.
					return env.lookupVariable(pH.xxxx.z126657).apply(env.lookupVariable(pH.xxxx.m20438).apply(pH.xxxxx.z11989.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH.xxxx.m20472).apply(env.lookupVariable(pH.xxxx.z120451).apply(env.lookupVariable(pH.xxxx.m20452).apply(env.lookupVariable(pH.xxxx.m20446).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, pH.xxxxx.m26658.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH.xxxx.m20474).apply(env.lookupVariable(pH.xxxx.m25958).apply(env.lookupVariable(pH.xxxx.m26228).apply(env.lookupVariable(pH.xxxx.m20452).apply(env.lookupVariable(pH.xxxx.z121553).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH.xxxx.m20474).apply(pH.xxxxx.m5032.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);

				
				case 18:
				
					// Label 18 uses m20438 of z126659 in place of the m20446 term and applies
					// m25958 directly to m20452 of z121553.
					return env.lookupVariable(pH.xxxx.z126657).apply(env.lookupVariable(pH.xxxx.m20438).apply(pH.xxxxx.z11989.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH.xxxx.m20472).apply(env.lookupVariable(pH.xxxx.z120451).apply(env.lookupVariable(pH.xxxx.m20438).apply(pH.xxxxx.z126659.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, pH.xxxxx.m26658.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH.xxxx.m20474).apply(env.lookupVariable(pH.xxxx.m25958).apply(env.lookupVariable(pH.xxxx.m20452).apply(env.lookupVariable(pH.xxxx.z121553).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			// Labels other than 17 and 18 give null.
			return null;
		}
		
	}
}
