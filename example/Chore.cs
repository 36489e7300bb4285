namespace BriteLio.Example
{
	/// <summary>A plain object mapped to the table example_chores by its embedded definition.</summary>
	public class Chore
	{
		private int id;
		private string title;
		private bool done;

		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		public string Title
		{
			get { return title; }
			set { title = value; }
		}

		public bool Done
		{
			get { return done; }
			set { done = value; }
		}
	}
}
