Version, Number, Date
Current development version, <b>0.0.2</b>, <b>2020-01-02</b>
Current stable version, <b>0.0.1</b>, <b>2020-01-01</b>
