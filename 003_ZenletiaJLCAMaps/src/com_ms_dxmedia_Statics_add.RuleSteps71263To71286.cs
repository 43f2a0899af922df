using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Statics_add : ClosureAtom
	{
		
		/// <summary>
		/// Matches a two-element argument list: the first element binds to the m67124 variable and
		/// must pass the z171279 check. Each surviving frame is then carried on to match the
		/// remaining elements through internal function 9.
		/// </summary>
		public Flowable m71274(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Because the sexp is a list, threat it as such.
			if (exp != Compound.nil)
			{
				// The first element is bound and checked before the tail is looked at, so the tail
				// is matched only in frames the head produced. A nil list yields the empty stream
				// rather than a frame.
				return this.m71282(this.m71280(exp.car, cframe, env, globals),env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
			}
			else return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// The list must have exactly one element left. A longer or empty rest yields no match,
		/// which fixes the argument count at the last position.
		/// </summary>
		public Flowable z171277(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// If the expression is a list and its rest is an empty list, it is either
			// an unquote form, or a normal list-containing application; it has to be
			// evaluated as such.
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
				return this.m71286(this.m71284(exp.car, cframe, env, globals),env, globals);
			else 
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filters a candidate frame through the z171283 outcome. Empty or FALSE drops the frame,
		/// any other single value keeps the original frame, and a multi-valued result is fanned out
		/// through internal function 8.
		/// </summary>
		public Flowable m71286(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable stream = null; 
			
			// The empty stream is compared by reference, so a failed match has to be exactly
			// KStream.theEmptyStream and not some other empty stream.
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; 
			
			// REPLACE CLAUSE BEING MATCHED WITH THE CLAUSE'S OUTCOME
			stream = this.z171283(env.adjoin((Frame) matchresult), globals); 
			
			// The cast to object makes the FALSE test a reference comparison with the
			// Globals.FALSE singleton.
			if (stream == KStream.theEmptyStream) 
				stream = KStream.theEmptyStream; 
			else if (stream.isSingletonStream()) 
				if ((object) stream != Globals.FALSE)
					stream = matchresult; 
				else 
					stream = KStream.theEmptyStream;
			else
				stream = stream.flatmap(
					new GenericInternalFunction(this, 8, matchresult));

			return stream; 
		}
		
		/// <summary>
		/// Applies the m66744 closure to the value bound to z167125 together with the z166745
		/// closure's result for the m71278 constant. Both lookups require that binding to already
		/// be in the adjoined frame.
		/// </summary>
		public Flowable z171283(Environment env, Globals globals)
		{ // Evaluate the replacement outcome closure
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
				.cross(Compound.consFunc,
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278)
				.cross(Compound.consFunc,Compound.nil),
				null,globals)
				.cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		
		// Here where the pattern is "filled" with the bindings that were obtained
		// when matching the clause being checked
		public Flowable m71284(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// The frame returned by addBinding is the one that is kept and returned, so the cframe
			// passed in is not relied on to change.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable) exp));
			
			return cframe;
		}
		
		/// <summary>
		/// Same frame filter as m71286, but it checks the m67124 binding through z171279 and fans
		/// out with internal function 7.
		/// </summary>
		public Flowable m71282(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable stream = null; 
			
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; 
			
			// REPLACE CLAUSE BEING MATCHED WITH THE CLAUSE'S OUTCOME
			stream = this.z171279(env.adjoin((Frame) matchresult), globals); 
			
			if (stream == KStream.theEmptyStream) 
				stream = KStream.theEmptyStream; 
			else if (stream.isSingletonStream()) 
				if ((object) stream != Globals.FALSE)
					stream = matchresult; 
				else 
					stream = KStream.theEmptyStream;
			else
				stream = stream.flatmap(
					new GenericInternalFunction(this, 7, matchresult));

			return stream; 
		}
		
		/// <summary>
		/// Same outcome as z171283, applied to the m67124 binding.
		/// </summary>
		public Flowable z171279(Environment env, Globals globals)
		{ // Evaluate the replacement outcome closure
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
				.cross(Compound.consFunc,
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278)
				.cross(Compound.consFunc,Compound.nil),
				null,globals)
				.cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		
		// Here where the pattern is "filled" with the bindings that were obtained
		// when matching the clause being checked
		public Flowable m71280(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable) exp));
			
			return cframe;
		}
		
		/// <summary>
		/// Entry for one form of the call. It proceeds only when the expression's functor is
		/// m66778, then hands the argument list after the functor to z171275.
		/// </summary>
		public Flowable m71276(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return z171275(((Compound) exp).cdr, cframe, env, globals);
			else // No bindings found, i.e. a failed matched
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the two remaining elements, in order, to z166775 and z166751. Any other length
		/// yields the empty stream, so a one- or three-element list never binds partially.
		/// </summary>
		public Flowable z171275(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// If there are two elements left in the list, it is a variables form.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable) exp.car));
				exp = exp.cdr;

				// Return the frame populated with the matches, if any.
				return cframe;
			}
			else
				// If there are not two elements, fail. SHOULDN'T HAPPEN, BECAUSE
				// THE FUNCTOR WAS CHECKED BEFORE THIS OPERATION.
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Entry for the other form, keyed on the z166783 functor. Its arguments go through m71272,
		/// which uses the m67160 constant in its checks.
		/// </summary>
		public Flowable z171273(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return m71272(((Compound) exp).cdr, cframe, env, globals);
			else // No bindings found, i.e. a failed matched
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same head-then-tail scheme as m71274, using z171265 and z171267 for the head and
		/// internal function 6 for the tail.
		/// </summary>
		public Flowable m71272(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				return this.z171267(this.z171265(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Single last element variant that binds z167125 and checks it through z171271.
		/// </summary>
		public Flowable z171263(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// If the expression is a list and its rest is an empty list, it is either
			// an unquote form, or a normal list-containing application; it has to be
			// evaluated as such.
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
				return this.z171271(this.z171269(exp.car, cframe, env, globals),env, globals);
			else 
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same frame filter as m71286, but it checks through m71268 and fans out with internal
		/// function 5.
		/// </summary>
		public Flowable z171271(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable stream = null; 
			
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; 
			
			// REPLACE CLAUSE BEING MATCHED WITH THE CLAUSE'S OUTCOME
			stream = this.m71268(env.adjoin((Frame) matchresult), globals); 
			
			if (stream == KStream.theEmptyStream) 
				stream = KStream.theEmptyStream; 
			else if (stream.isSingletonStream()) 
				if ((object) stream != Globals.FALSE)
					stream = matchresult; 
				else 
					stream = KStream.theEmptyStream;
			else
				stream = stream.flatmap(
					new GenericInternalFunction(this, 5, matchresult));

			return stream; 
		}
		
		/// <summary>
		/// Same as z171283 but with the m67160 constant in place of m71278.
		/// </summary>
		public Flowable m71268(Environment env, Globals globals)
		{ // Evaluate the replacement outcome closure
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
				.cross(Compound.consFunc,
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160)
				.cross(Compound.consFunc,Compound.nil),
				null,globals)
				.cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		
		// Here where the pattern is "filled" with the bindings that were obtained
		// when matching the clause being checked
		public Flowable z171269(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable) exp));
			
			return cframe;
		}
		
		/// <summary>
		/// Same frame filter as m71286, but it checks through m71264 and fans out with internal
		/// function 4.
		/// </summary>
		public Flowable z171267(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable stream = null; 
			
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; 
			
			// REPLACE CLAUSE BEING MATCHED WITH THE CLAUSE'S OUTCOME
			stream = this.m71264(env.adjoin((Frame) matchresult), globals); 
			
			if (stream == KStream.theEmptyStream) 
				stream = KStream.theEmptyStream; 
			else if (stream.isSingletonStream()) 
				if ((object) stream != Globals.FALSE)
					stream = matchresult; 
				else 
					stream = KStream.theEmptyStream;
			else
				stream = stream.flatmap(
					new GenericInternalFunction(this, 4, matchresult));

			return stream; 
		}
		
		/// <summary>
		/// Same as z171279 but with the m67160 constant in place of m71278.
		/// </summary>
		public Flowable m71264(Environment env, Globals globals)
		{ // Evaluate the replacement outcome closure
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
				.cross(Compound.consFunc,
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
				.apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160)
				.cross(Compound.consFunc,Compound.nil),
				null,globals)
				.cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		
		// Here where the pattern is "filled" with the bindings that were obtained
		// when matching the clause being checked
		public Flowable z171265(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Binds the first argument to m67124 so that m71264 can read it once the frame is
			// adjoined to the environment.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable) exp));
			
			return cframe;
		}
	}
}
