Version, Number, Date
Current development version, <b>99.1.0</b>, <b>2026-12-01</b>
Current stable version, <b>99.0.0</b>, <b>2026-11-15</b>
